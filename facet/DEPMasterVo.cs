/*
 * Holds one department record of number, name and address. Equality and hashing use only no, so
 * two records with the same number count as equal, and ToString returns name for display.
 */
namespace facet
{
    public class DEPMasterVo
    {

        private string _no;
        private string _name;
        private string _address;

        public string no
        {
            get { return _no; }
            set { _no = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        public override bool Equals(object obj)
        {
            return obj is DEPMasterVo && ((DEPMasterVo)obj).no == no;
        }

        public override int GetHashCode()
        {
            // no must be non-null here, or hashing throws.
            return no.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }

    }
}
