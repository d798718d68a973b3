/*
 * Campus list type; its behaviour comes entirely from CollectionBase.
 */
using Delphi.Models.Collections;

namespace Delphi.Models.Campuses.Collections {
    public class CampusCollection : CollectionBase<Campus> {
    }
}
