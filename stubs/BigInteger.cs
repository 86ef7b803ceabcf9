// Stand-in for ScottGarland.BigInteger: built from a decimal string and written back as one,
// handing on to System.Numerics.BigInteger.
namespace ScottGarland
{
    public class BigInteger
    {
        private readonly System.Numerics.BigInteger value;

        public BigInteger(string value)
        {
            this.value = System.Numerics.BigInteger.Parse(value);
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
