namespace Delphi.Models.Types {
    /// <summary>
    /// How far a value is to be trusted: a verified value counts before a reported one.
    /// </summary>
    public class TypeStatStatus {
        public static readonly TypeStatStatus Reported = new TypeStatStatus(1);
        public static readonly TypeStatStatus Verified = new TypeStatStatus(2);

        private TypeStatStatus(int id) {
            ID = id;
        }

        public int ID { get; private set; }
    }
}
