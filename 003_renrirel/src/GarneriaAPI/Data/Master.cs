/*
 * A plain record of public fields, with no Copy method and no Serializable attribute.
 */
namespace renrirel.GarneriaAPI.Data
{
    public class Master
    {
        public string code;

        public string codename;

        public int market;

        public double stand;
    }
}
