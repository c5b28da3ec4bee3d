/*
 * Exposes fixed column lengths as static read-only properties; each getter returns the same
 * literal on every call, and the underscore names state the number returned.
 */
namespace SharedKernel.DAL
{
    public static class PropertiesLengthFields
    {

        public static int NameMaxLength
        {
            get { return 150; }
        }

        public static int Arabic_NameMaxLength
        {
            get { return 150; }
        }


        public  static int _50_
        {
            get { return 50; }
        }

        public static int _200_
        {
            get { return 200; }
        }

        public static int _500_
        {
            get { return 500; }
        }

        public static int _1000_
        {
            get { return 1000; }
        }

    }
}
