/*
 * Four urgency levels, ordered Low through Critical with the values 0 to 3.
 */
namespace Delphi.Tools {
    public enum NotificationPriority { Low, Normal, High, Critical }
}
