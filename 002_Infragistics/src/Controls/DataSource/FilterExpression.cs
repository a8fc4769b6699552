namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// A node of a filter expression tree. The kind flags tell a visitor which node type it holds,
    /// and Evaluate computes the node's value for one item.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute]
    public abstract class FilterExpression
    {
        private bool _hasBooleanReturn;

        protected FilterExpression()
        {
            // Each node type answers from the fields its constructor leaves as they are.
            _hasBooleanReturn = ResolveHasBooleanReturn();
        }

        public virtual bool IsOperation { get { return false; } }
        public virtual bool IsFunction { get { return false; } }
        public virtual bool IsLiteral { get { return false; } }
        public virtual bool IsPropertyReference { get { return false; } }
        public virtual bool IsNull { get { return false; } }

        /// <summary>
        /// Whether the node yields a bool, as last worked out by UpdateBooleanReturn.
        /// </summary>
        internal bool HasBooleanReturn { get { return _hasBooleanReturn; } }

        protected abstract bool ResolveHasBooleanReturn();

        protected void UpdateBooleanReturn()
        {
            _hasBooleanReturn = ResolveHasBooleanReturn();
        }

        public abstract object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema);

        public static FilterExpression Property(string propertyName)
        {
            return new PropertyReferenceFilterExpression(propertyName);
        }

        public static FilterExpression Literal(object value)
        {
            return new LiteralFilterExpression(value);
        }

        public static FilterExpression NullLiteral()
        {
            return new LiteralFilterExpression(null);
        }
    }

    [System.Runtime.CompilerServices.DontHideAttribute]
    public enum FilterExpressionOperatorType
    {
        None = 0,
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        And,
        Or,
        Not,
        Add,
        Subtract,
        Multiply,
        Divide,
        Modulo,
        Grouping
    }

    [System.Runtime.CompilerServices.DontHideAttribute]
    public enum FilterExpressionFunctionType
    {
        Cast,
        Ceiling,
        Concat,
        Contains,
        Date,
        Day,
        EndsWith,
        Floor,
        Hour,
        IndexOf,
        IsOf,
        Length,
        Minute,
        Month,
        Now,
        Replace,
        Round,
        Second,
        StartsWith,
        Substring,
        Time,
        ToLower,
        ToUpper,
        Trim,
        Year
    }
}
