/*
 * Holds one manager as eight plain string properties with no checks, the same shape as Cashier but
 * with no insert date. The tests pass a whole Manager to the handler's Update and expect the row
 * to be found by MelliCode, so that value has to match a stored manager for the edit to land.
 */
namespace Bootik
{
    public class Manager
    {
        /// <summary>
        /// Every field is null until its property is set.
        /// </summary>
        string name, family, melliCode, address, tel, mobile, userName, password;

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
        /// Carries the plain password; the tests expect the stored column to hold something else
        /// while GetId still accepts this value.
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
    }
}
