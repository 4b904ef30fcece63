/*
 * Holds one cashier as nine plain string fields, each read and written through a property with no
 * checks, so null or empty values pass straight through to whatever stores them. The handler's
 * tests treat MelliCode as the key that finds a cashier again for Exist, Update and Delete.
 */
namespace Bootik
{
    public class Cashier
    {
        /// <summary>
        /// Every field is null until its property is set; nothing here formats or validates a
        /// value.
        /// </summary>
        string name, family, mobile, tel, address, dateInsert, userName, password, melliCode;

        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }
        public string Family
        {
            set
            {
                family = value;
            }
            get
            {
                return family;
            }
        }
        public string Mobile
        {
            set
            {
                mobile = value;
            }
            get
            {
                return mobile;
            }
        }
        public string Tel
        {
            set
            {
                tel = value;
            }
            get
            {
                return tel;
            }
        }
        public string Address
        {
            set
            {
                address = value;
            }
            get
            {
                return address;
            }
        }
        public string DateInsert
        {
            set
            {
                dateInsert = value;
            }
            get
            {
                return dateInsert;
            }
        }
        public string UserName
        {
            set
            {
                userName = value;
            }
            get
            {
                return userName;
            }
        }
        /// <summary>
        /// Holds the password exactly as given, in plain text; the tests expect the Password column
        /// read back from the database to differ from this value while GetId still accepts it.
        /// </summary>
        public string Password
        {
            set
            {
                password = value;
            }
            get
            {
                return password;
            }
        }
        public string MelliCode
        {
            set
            {
                melliCode = value;
            }
            get
            {
                return melliCode;
            }
        }
    }
}
