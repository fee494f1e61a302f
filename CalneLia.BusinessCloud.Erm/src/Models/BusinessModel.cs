/*
 * Maps business details between BusinessModel and the Business and Business2 payloads, and back
 * from four response types. Outward conversions send the names and dates but not BusinessName.
 * Inward, the Business11 and Business12 overloads fill every property, while the Business13 and
 * Business14 overloads fill only the three names. A null FinancialYearEnd stays null in both
 * directions; otherwise a new object with the same Day and Month is made.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
    public class BusinessModel
    {
        public string TradingName { get; set; }
        public string RegisteredName { get; set; }
        /// <summary>
        /// Read in by every FromBusiness overload but never sent out by ToBusiness or ToBusiness2.
        /// </summary>
        public string BusinessName { get; set; }
        public DateTimeOffset? DateOfRegistration { get; set; }
        public DateTimeOffset? DateTradingCommenced { get; set; }
        public DateTimeOffset? DateTradingCeased { get; set; }
        /// <summary>
        /// Refers to the Models type of this name, since types in the current namespace take
        /// precedence over those brought in by a using directive.
        /// </summary>
        public FinancialYearEnd FinancialYearEnd { get; set; }

        /// <summary>
        /// The full Infrastructure.FinancialYearEnd name below is needed because the bare name
        /// resolves to the Models class in this namespace.
        /// </summary>
        internal Business ToBusiness()
        {
            return new Business
            {
                TradingName = TradingName,
                RegisteredName = RegisteredName,
                DateOfRegistration = DateOfRegistration,
                DateTradingCommenced = DateTradingCommenced,
                DateTradingCeased = DateTradingCeased,
                FinancialYearEnd = FinancialYearEnd == null ? null : new Infrastructure.FinancialYearEnd
                {
                    Day = FinancialYearEnd.Day,
                    Month = FinancialYearEnd.Month
                }
            };
        }
        /// <summary>
        /// Same as ToBusiness but builds Business2 and FinancialYearEnd2, which share no name with
        /// a Models type and so need no qualification.
        /// </summary>
        internal Business2 ToBusiness2()
        {
            return new Business2
            {
                TradingName = TradingName,
                RegisteredName = RegisteredName,
                DateOfRegistration = DateOfRegistration,
                DateTradingCommenced = DateTradingCommenced,
                DateTradingCeased = DateTradingCeased,
                FinancialYearEnd = FinancialYearEnd == null ? null : new FinancialYearEnd2
                {
                    Day = FinancialYearEnd.Day,
                    Month = FinancialYearEnd.Month
                }
            };
        }
        /// <summary>
        /// Only the nested FinancialYearEnd is null-checked; business itself must be non-null.
        /// </summary>
        internal static BusinessModel FromBusiness(Business11 business)
        {
            return new BusinessModel
            {
                TradingName = business.TradingName,
                RegisteredName = business.RegisteredName,
                DateOfRegistration = business.DateOfRegistration,
                DateTradingCommenced = business.DateTradingCommenced,
                BusinessName = business.BusinessName,
                DateTradingCeased = business.DateTradingCeased,
                FinancialYearEnd = business.FinancialYearEnd == null ? null : new FinancialYearEnd
                {
                    Day = business.FinancialYearEnd.Day,
                    Month = business.FinancialYearEnd.Month
                }
            };
        }

        /// <summary>
        /// Same full mapping for Business12.
        /// </summary>
        internal static BusinessModel FromBusiness(Business12 business)
        {
            return new BusinessModel
            {
                TradingName = business.TradingName,
                RegisteredName = business.RegisteredName,
                DateOfRegistration = business.DateOfRegistration,
                DateTradingCommenced = business.DateTradingCommenced,
                BusinessName = business.BusinessName,
                DateTradingCeased = business.DateTradingCeased,
                FinancialYearEnd = business.FinancialYearEnd == null ? null : new FinancialYearEnd
                {
                    Day = business.FinancialYearEnd.Day,
                    Month = business.FinancialYearEnd.Month
                }
            };
        }

        /// <summary>
        /// Only the three names are copied; the dates and FinancialYearEnd stay null, so they
        /// cannot be told apart from a source that really had none.
        /// </summary>
        internal static BusinessModel FromBusiness(Business13 business)
        {
            return new BusinessModel
            {
                TradingName = business.TradingName,
                RegisteredName = business.RegisteredName,
                BusinessName = business.BusinessName
            };

        }

        /// <summary>
        /// Same three-name mapping for Business14.
        /// </summary>
        internal static BusinessModel FromBusiness(Business14 business)
        {
            return new BusinessModel
            {
                TradingName = business.TradingName,
                RegisteredName = business.RegisteredName,
                BusinessName = business.BusinessName
            };
        }
    }
}
