/*
 * Carries the data of one order between callers as plain fields behind get/set properties, with no
 * checks or derived values. The six int fields hold the cashier, customer, count and a
 * year/month/day date, the five strings hold the product id, SumForush, SumSood, note and pay
 * type, and one bool holds payment. The parameterless constructor fills every field with a
 * default, and the other constructor sets all twelve at once.
 */
namespace Bootik
{
    public class Order
    {
        /// <summary>
        /// The date is kept as three separate ints; nothing checks that month or day fall in a
        /// valid range.
        /// </summary>
        int cashierId, custId, count, dateYear, dateMonth, dateDay;
        /// <summary>
        /// ProdId, SumForush and SumSood are strings, so any text is kept as given with no numeric
        /// parsing.
        /// </summary>
        string prodId, sumForush, sumSood, note, payType;
        bool payment;

        public int CashierId
        {
            set
            {
                cashierId = value;
            }
            get
            {
                return cashierId;
            }
        }
        public int CustId
        {
            set
            {
                custId = value;
            }
            get
            {
                return custId;
            }
        }
        public string ProdId
        {
            set
            {
                prodId = value;
            }
            get
            {
                return prodId;
            }
        }
        public int Count
        {
            set
            {
                count = value;
            }
            get
            {
                return count;
            }
        }
        public string SumForush
        {
            set
            {
                sumForush = value;
            }
            get
            {
                return sumForush;
            }
        }
        public string SumSood
        {
            set
            {
                sumSood = value;
            }
            get
            {
                return sumSood;
            }
        }
        public int DateYear
        {
            set
            {
                dateYear = value;
            }
            get
            {
                return dateYear;
            }
        }
        public int DateMonth
        {
            set
            {
                dateMonth = value;
            }
            get
            {
                return dateMonth;
            }
        }
        public int DateDay
        {
            set
            {
                dateDay = value;
            }
            get
            {
                return dateDay;
            }
        }
        public string Note
        {
            set
            {
                note = value;
            }
            get
            {
                return note;
            }
        }
        public string PayType
        {
            set
            {
                payType = value;
            }
            get
            {
                return payType;
            }
        }
        public bool Payment
        {
            set
            {
                payment = value;
            }
            get
            {
                return payment;
            }
        }
        public Order()
        {
            // Every string starts as empty text rather than null, so reading a property of a new
            // Order never yields null.
            payment = false;
            payType = "";
            cashierId = 0;
            custId = 0;
            prodId = "";
            count = 0;
            sumForush = "";
            sumSood = "";
            // An unset Order carries the date year 1390, month 1, day 1 instead of zeros.
            dateYear = 1390;
            dateMonth = 1;
            dateDay = 1;
            note = "";
        }
        /// <summary>
        /// The arguments follow the property order, except that the last two are the pay type and
        /// then the payment flag.
        /// </summary>
        public Order(int CashierId, int CustId, string ProdId, int Count,string SumForush, string SumSood,int DateYear, int DateMonth,int DateDay, string Note, string payType,bool payments)
        {
            // The this. prefix is needed because the payType parameter hides the field of the same
            // name; without it the parameter would be assigned to itself and the field would keep
            // null.
            this.payType = payType;
            this.payment = payments;
            cashierId = CashierId;
            custId = CustId;
            prodId = ProdId;
            count = Count;
            sumForush = SumForush;
            sumSood = SumSood;
            dateYear = DateYear;
            dateMonth = DateMonth;
            dateDay = DateDay;
            note = Note;
        }
    }
}
