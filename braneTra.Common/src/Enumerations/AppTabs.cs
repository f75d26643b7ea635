/*
 * Groups the shared enumerations for text casing, permission levels, rounding, data and export
 * types, message boxes, calendar periods and transaction states. Several carry Description
 * attributes or explicit values, so they can be shown as text or cast from numbers.
 */
using System;
using System.ComponentModel;

namespace braneTra.Common.Enumerations
{
    /// <summary>
    /// Each member's Description attribute holds its display text, which differs from the member
    /// name for Primary.
    /// </summary>
    public enum CharacterCase
    {
        [Description("None")]
        None,
        [Description("Text")]
        Text,
        [Description("Primary Title")]
        Primary,
        [Description("Sentence")]
        Sentence
    }

    public enum ControlPermissions
    {
        Enable,
        ByPass,
        Disable,
        Hide
    }

    public enum CurrencyRounding
    {
        Default,
        Sales,
        Puchasing
    }

    public enum DataType
    {
        String,
        Double,
        Integer,
        Quantity,
        AlphaNumeric,
        Custom
    }

    public enum DatabaseProvider
    {
        MSSQL,
        MySQL,
        Oracle
    }

    public enum ExportType
    {
        HTML,
        PDF,
        RTF,
        Text,
        Excel
    }

    public enum FormPermissions
    {
        NoAccess,
        ViewOnly,
        ViewEdit,
        AddOnly,
        FullAccess
    }

    public enum MenuPermissions
    {
        Hide,
        Disable,
        Enable
    }

    public enum MessageButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    /// <summary>
    /// Members share values in groups: Error, Hand and Stop are equal, as are Exclamation and
    /// Warning, and Information and Asterisk. Converting a value back to a name therefore cannot
    /// tell the aliases apart.
    /// </summary>
    public enum MessageIcon
    {
        None = 0,
        Error = 16,
        Hand = 16,
        Stop = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Information = 64,
        Asterisk = 64
    }

    /// <summary>
    /// Starts at 1, so a 1-to-12 month number such as DateTime.Month casts straight to its member.
    /// </summary>
    public enum Month
    {
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December,
    }

    public enum NewRecordType
    {
        Maintenance,
        SingleGrid
    }

    public enum PermissionType
    {
        Form,
        Control,
        Menu,
        Default
    }

    /// <summary>
    /// One-based like Month: for month 5, (5 - 1) / 3 + 1 = 2, which casts to Second.
    /// </summary>
    public enum Quarter
    {
        First = 1,
        Second,
        Third,
        Fourth
    }
    
    public enum TextboxAlignment
    {
        Left,
        Right,
        DataType
    }

    public enum TransactionState { Saving, Saved, Deleting, Deleted, Ready, Editing }
}
