namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// The properties of a source's items: names and types at the same positions, the primary
    /// key, and the data intents of each property.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute]
    public interface IDataSourceSchema
    {
        string[] PropertyNames { get; }
        DataSourceSchemaPropertyType[] PropertyTypes { get; }
        string[] PrimaryKey { get; }
        string[][] PropertyDataIntents { get; }
    }

    [System.Runtime.CompilerServices.DontHideAttribute]
    public enum DataSourceSchemaPropertyType
    {
        BooleanValue,
        ByteValue,
        DateTimeOffsetValue,
        DateTimeValue,
        DecimalValue,
        DoubleValue,
        IntValue,
        LongValue,
        ObjectValue,
        ShortValue,
        SingleValue,
        StringValue
    }
}
