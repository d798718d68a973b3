namespace Delphi.Models.Types {
    /// <summary>
    /// How a stat's weekly values join into a longer interval or a network.
    /// </summary>
    public class TypeStatAggregate {
        public static readonly TypeStatAggregate AddTogether = new TypeStatAggregate(1);
        public static readonly TypeStatAggregate Average = new TypeStatAggregate(2);

        private TypeStatAggregate(int id) {
            TypeID = id;
        }

        public int TypeID { get; private set; }
    }
}
