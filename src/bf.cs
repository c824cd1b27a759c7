/// <summary>
/// Values are fixed numbers starting at 0, so code that stores or compares them as integers depends
/// on this order staying unchanged.
/// </summary>
public enum DbDataType
{
    dbSignedInt1 = 0,
    dbUnsignedInt1 = 1,
    dbSignedInt2 = 2,
    dbUnsignedInt2 = 3,
    dbSignedInt3 = 4,
    dbUnsignedInt3 = 5,
    dbSignedInt4 = 6,
    dbUnsignedInt4 = 7,
    dbSignedInt8 = 8,
    dbUnsignedInt8 = 9,
    dbVarNumeric = 10,
    dbChar = 11,
    dbNChar = 12,
    dbVarChar2 = 13,
    dbVarChar = 14,
    dbNVarChar = 15,
    dbBinary1 = 16,
    dbBinary = 17,
    dbVarBinary2 = 18,
    dbVarBinary = 19,
    dbBlob1 = 20,
    dbBlob2 = 21,
    dbBlob3 = 22,
    dbBlob4 = 23,
    dbText1 = 24,
    dbText2 = 25,
    dbText3 = 26,
    dbText4 = 27,
    dbNText1 = 28,
    dbNText2 = 29,
    dbNText3 = 30,
    dbNText4 = 31,
    dbBit = 32,
    dbBoolean = 33,
    dbCurrency4B4D = 34,
    dbCurrency8B4D = 35,
    dbDate1000 = 36,
    dbDateTime1000 = 37,
    dbDateTime17530101_99991231 = 38,
    dbDateTime19000101_20790606 = 39,
    dbDateTime = 40,
    dbDateDouble18991230 = 41,
    dbDateYYYYMMDD = 42,
    dbFileTime = 43,
    dbTime = 44,
    dbTimeStamp = 45,
    dbDecimal = 46,
    dbReal1 = 47,
    dbReal2 = 48,
    dbReal3 = 49,
    dbReal4 = 50,
    dbReal8 = 51,
    dbEmpty = 52,
    dbChapter4 = 53,
    dbError4 = 54,
    dbGUID16 = 55,
    dbPropVariant = 56,
    dbVariant = 57,
    dbIDispatch = 58,
    dbIUnknown = 59,
    dbUserDefined = 60,
    dbUnsupported = 61,
}

[System.ComponentModel.Editor(typeof(HotkeyModifiersEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.Flags()]
public enum ModifierKeys
{
    None = 0,
    Alt = 1,
    Control = 2,
    Shift = 4,
    Win = 8,
    /// <summary>
    /// Every flag together: 1 + 2 + 4 + 8 = 15.
    /// </summary>
    All = Alt + Control + Shift + Win
}
