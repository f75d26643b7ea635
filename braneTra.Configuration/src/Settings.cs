/*
 * Declares enumerations naming the choices for accounting basis, paycheck hours, pay periods,
 * display and casing options, inventory costing, skins, stock transfers and map services; no
 * behavior is attached to them.
 */
using System.Configuration;

namespace braneTra.Configuration
{
    public enum SummaryReportBasis { Accrual, Cash }
    public enum PaycheckDefaultHours { EmployeeDefaultHours, TimesheetHours, TimeclockHours }
    /// <summary>
    /// Members take values 0 to 6 starting at Sunday, the same numbering as System.DayOfWeek, so a
    /// cast between the two keeps the day.
    /// </summary>
    public enum StartOfWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    public enum DefaultPayPeriod { Daily, Weekday, Weekly, BiWeekly, SemiMonthly, Monthly, BiMonthly, Quarterly, SemiAnnually, Annually }
    public enum MemoType { Address, Notes }
    public enum ApplyDiscountInterest { EntireAmount, NoSalesTax, NoSalesTaxOrFreight, NoFreight }
    public enum BillToDisplay { CountryOnly, PhoneFaxOnly, Both, Neither }
    public enum FieldCasing { Normal, Upper, Proper }
    /// <summary>
    /// Values follow declaration order, with AverageCost 0, LIFO 1 and FIFO 2, so reordering
    /// members changes the number each name maps to.
    /// </summary>
    public enum InvCostMethod { AverageCost, LIFO, FIFO }
    public enum LookAndFeel { i21Blue, Caramel, MoneyTwins, Office2007Blue, Office2007Black, Office2007Silver, Office2007Green, Office2007Pink, Seven, SevenClassic, Sharp, SharpPlus, Blue, Black, Coffee, McSkin, Lilian, AsphaltWorld, iMaginary, LiquidSky, LondonLiquidSky, UltraFlat, Office2003, Foggy, DarkRoom, DarkSide, Summer, SpringTime, Valentine, Pumpkin, HolidayBlue }
    public enum TransferOptions { AllocatedQuantity, AvailableStock, OrderedQuantity, ZeroStock }
    public enum MapService { Google, Yahoo };
    
}
