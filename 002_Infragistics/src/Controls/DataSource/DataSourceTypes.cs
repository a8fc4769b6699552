/*
 * Evaluates filter expression trees against data items. Operation nodes combine two child results
 * with a comparison, logical or arithmetic operator. Function nodes apply string, date, math and
 * type functions to their evaluated arguments. Property references read a value through the data
 * provider, and literals return the value they store. Evaluation recurses: every Evaluate passes
 * the same item, provider and schema down to its children, so a tree's result is built bottom-up.
 * Each node type also overrides ResolveHasBooleanReturn, and setters that change what that answer
 * depends on call UpdateBooleanReturn. A visitor walks the same trees, and small data classes
 * carry schema-change events, a default schema and section information.
 */
using System;

namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// A node that applies one operator to a Left and a Right child expression. PropertyName and
    /// Value are shortcuts: they read and write Left as a property reference and Right as a
    /// literal.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class OperationFilterExpression : FilterExpression
    {
        /// <summary>
        /// Left operand. It stays null until assigned, and Evaluate then skips it.
        /// </summary>
        private FilterExpression _left;

        /// <summary>
        /// Set only by the Left setter, so it also becomes true through PropertyName. The
        /// constructors that take a left expression write the field directly and leave this false.
        /// </summary>
        private bool _hasLeft;

        /// <summary>
        /// Right operand. It may be any expression, not only a literal.
        /// </summary>
        private FilterExpression _right;

        /// <summary>
        /// Set only by the Right setter, so it becomes true through Value but not through the
        /// constructors that take a right expression.
        /// </summary>
        private bool _hasRight;

        /// <summary>
        /// Starts at the enum's zero value, which HasOperator reads as "no operator".
        /// </summary>
        private FilterExpressionOperatorType _operator;

        /// <summary>
        /// Both sides stay null and the operator keeps its default value. Callers fill the node
        /// through the properties.
        /// </summary>
        public OperationFilterExpression() : 
                base()
        {
        }
        
        /// <summary>
        /// Writes the fields directly, so HasLeft and HasRight stay false and UpdateBooleanReturn
        /// is not called from here.
        /// </summary>
        public OperationFilterExpression(FilterExpression left, FilterExpressionOperatorType op, FilterExpression right) : 
                base()
        {
            this._left = left;
            this._operator = op;
            this._right = right;
        }
        
        /// <summary>
        /// The PropertyName setter wraps the name in a property-reference node and assigns it
        /// through Left, so HasLeft becomes true. The right side is stored directly.
        /// </summary>
        public OperationFilterExpression(string propertyName, FilterExpressionOperatorType op, FilterExpression right) : 
                base()
        {
            this.PropertyName = propertyName;
            this._operator = op;
            this._right = right;
        }
        
        /// <summary>
        /// The Value setter turns the object into a literal node, or a null literal, and assigns it
        /// through Right. HasRight becomes true while HasLeft stays false.
        /// </summary>
        public OperationFilterExpression(FilterExpression left, FilterExpressionOperatorType op, object value) : 
                base()
        {
            this._left = left;
            this._operator = op;
            this.Value = value;
        }
        
        /// <summary>
        /// Both sides go through setters, so HasLeft and HasRight are both true afterwards.
        /// </summary>
        public OperationFilterExpression(string propertyName, FilterExpressionOperatorType op, object value) : 
                base()
        {
            this.PropertyName = propertyName;
            this._operator = op;
            this.Value = value;
        }
        
        /// <summary>
        /// FilterExpressionVisitor relies on this flag before casting an expression to this type.
        /// </summary>
        public override bool IsOperation
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// True exactly for the comparison and logical operators listed in IsBooleanOperation.
        /// </summary>
        protected override bool ResolveHasBooleanReturn()
        {
            return this.IsBooleanOperation;
        }
        
        /// <summary>
        /// Includes None, which EvaluateComparison treats as Equal. IsBooleanOperation does not
        /// include None, so a None node is evaluated as equality but not reported as
        /// boolean-returning.
        /// </summary>
        public bool IsComparisonOperation
        {
            get
            {
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.None:
                    case FilterExpressionOperatorType.Equal:
                    case FilterExpressionOperatorType.NotEqual:
                    case FilterExpressionOperatorType.GreaterThan:
                    case FilterExpressionOperatorType.GreaterThanOrEqual:
                    case FilterExpressionOperatorType.LessThan:
                    case FilterExpressionOperatorType.LessThanOrEqual:
                        return true;
                    default:
                        return false;
                }
            }
        }
        
        /// <summary>
        /// The getter returns a name only when Left is a property reference and returns null for
        /// any other left expression, such as a function. The setter replaces Left entirely.
        /// </summary>
        public string PropertyName
        {
            get
            {
                if (((this._left == null) 
                            || !this._left.IsPropertyReference))
                {
                    return null;
                }
                return ((PropertyReferenceFilterExpression)(this._left)).PropertyReference;
            }
            set
            {
                this.Left = FilterExpression.Property(value);
            }
        }
        
        /// <summary>
        /// Checks the same condition as the PropertyName getter, so a null PropertyName can be told
        /// apart from a left side that is not a property.
        /// </summary>
        public bool HasPropertyName
        {
            get
            {
                return ((this._left != null) 
                            && this._left.IsPropertyReference);
            }
        }
        
        /// <summary>
        /// The getter yields null in four cases: Right is missing, Right is a null literal, Right
        /// is not a literal at all, or Right is a literal holding null. Use HasValue or Right to
        /// tell these apart. The setter never clears Right.
        /// </summary>
        public object Value
        {
            get
            {
                if ((this._right == null))
                {
                    return null;
                }
                if (this._right.IsNull)
                {
                    return null;
                }
                if (!this._right.IsLiteral)
                {
                    return null;
                }
                return ((LiteralFilterExpression)(this._right)).LiteralValue;
            }
            set
            {
                // A null value becomes a null-literal node rather than removing Right, so HasValue
                // stays true after Value = null.
                if ((value == null))
                {
                    this.Right = FilterExpression.NullLiteral();
                    return;
                }
                this.Right = FilterExpression.Literal(value);
            }
        }
        
        /// <summary>
        /// True for any right expression, including non-literals whose Value reads as null.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return (this._right != null);
            }
        }
        
        /// <summary>
        /// Assigning marks HasLeft and refreshes the boolean-return state. The new expression is
        /// kept by reference.
        /// </summary>
        public FilterExpression Left
        {
            get
            {
                return this._left;
            }
            set
            {
                this._left = value;
                this._hasLeft = true;
                this.UpdateBooleanReturn();
            }
        }
        
        /// <summary>
        /// True only after the Left setter ran, directly or through PropertyName. It does not
        /// simply mean that Left is non-null.
        /// </summary>
        public bool HasLeft
        {
            get
            {
                return this._hasLeft;
            }
        }
        
        /// <summary>
        /// Mirrors Left: marks HasRight and refreshes the boolean-return state.
        /// </summary>
        public FilterExpression Right
        {
            get
            {
                return this._right;
            }
            set
            {
                this._right = value;
                this._hasRight = true;
                this.UpdateBooleanReturn();
            }
        }
        
        public bool HasRight
        {
            get
            {
                return this._hasRight;
            }
        }
        
        /// <summary>
        /// The setter refreshes the boolean-return state, because the operator alone decides
        /// ResolveHasBooleanReturn here.
        /// </summary>
        public FilterExpressionOperatorType Operator
        {
            get
            {
                return this._operator;
            }
            set
            {
                this._operator = value;
                this.UpdateBooleanReturn();
            }
        }
        
        /// <summary>
        /// Compares against the enum's zero value, so the default operator counts as absent.
        /// </summary>
        public bool HasOperator
        {
            get
            {
                return (this._operator != 0);
            }
        }

        /// <summary>
        /// Comparison and logical operators give bool results. Arithmetic and Grouping do not, and
        /// neither does None.
        /// </summary>
        protected bool IsBooleanOperation
        {
            get
            {
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Equal:
                    case FilterExpressionOperatorType.NotEqual:
                    case FilterExpressionOperatorType.GreaterThan:
                    case FilterExpressionOperatorType.GreaterThanOrEqual:
                    case FilterExpressionOperatorType.LessThan:
                    case FilterExpressionOperatorType.LessThanOrEqual:
                    case FilterExpressionOperatorType.And:
                    case FilterExpressionOperatorType.Or:
                    case FilterExpressionOperatorType.Not:
                        return true;
                    default:
                        return false;
                }
            }
        }
        
        /// <summary>
        /// Dispatches on the operator to one of three helpers. Each helper evaluates the children
        /// itself.
        /// </summary>
        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            switch (this.Operator)
            {
                case FilterExpressionOperatorType.Add:
                case FilterExpressionOperatorType.Subtract:
                case FilterExpressionOperatorType.Multiply:
                case FilterExpressionOperatorType.Divide:
                case FilterExpressionOperatorType.Modulo:
                    return this.EvaluateArithmetic(item, dataProvider, schema);
                case FilterExpressionOperatorType.None:
                case FilterExpressionOperatorType.Equal:
                case FilterExpressionOperatorType.NotEqual:
                case FilterExpressionOperatorType.GreaterThan:
                case FilterExpressionOperatorType.GreaterThanOrEqual:
                case FilterExpressionOperatorType.LessThan:
                case FilterExpressionOperatorType.LessThanOrEqual:
                    return this.EvaluateComparison(item, dataProvider, schema);
                case FilterExpressionOperatorType.And:
                case FilterExpressionOperatorType.Or:
                case FilterExpressionOperatorType.Not:
                    return this.EvaluateLogical(item, dataProvider, schema);
                // Grouping passes a single child through unchanged. If Left is set, Right is
                // ignored. With neither child set, the result is null.
                case FilterExpressionOperatorType.Grouping:
                    if ((this.Left != null))
                    {
                        return this.Left.Evaluate(item, dataProvider, schema);
                    }
                    if ((this.Right == null))
                    {
                        return null;
                    }
                    return this.Right.Evaluate(item, dataProvider, schema);
                // Operators outside the listed groups throw instead of yielding a value.
                default:
                    throw new System.NotImplementedException();
            }
        }
        
        /// <summary>
        /// Reduces both operands to one sign: negative means left is less, zero means equal,
        /// positive means left is greater. The operator switch at the end then reads that sign.
        /// Both children are evaluated before any comparison, and a child that is not set counts as
        /// null.
        /// </summary>
        private object EvaluateComparison(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            object left = null;
            object right = null;
            int compareRes = -1;
            if ((this.Left != null))
            {
                left = this.Left.Evaluate(item, dataProvider, schema);
            }
            if ((this.Right != null))
            {
                right = this.Right.Evaluate(item, dataProvider, schema);
            }
            // Two nulls are pre-set as equal. The string fallback below also reaches 0 for this
            // case, so Equal with null on both sides is true.
            if (((left == null) 
                        && (right == null)))
            {
                compareRes = 0;
            }
            // The left operand's IComparable is preferred. The right one is used only when left
            // cannot compare itself.
            System.IComparable comparableLeft = null;
            System.IComparable compareableRight = null;
            if ((left is System.IComparable))
            {
                comparableLeft = ((System.IComparable)(left));
            }
            if ((right is System.IComparable))
            {
                compareableRight = ((System.IComparable)(right));
            }
            // NaN on either side makes every operator return false, NotEqual included. For
            // example, double.NaN NotEqual 5 gives false.
            if ((((left is float) 
                        && float.IsNaN((float)left)) || ((right is float) 
                        && float.IsNaN((float)right)) || ((left is double) 
                        && double.IsNaN((double)left)) || ((right is double) 
                        && double.IsNaN((double)right))))
            {
                return false;
            }
            if ((comparableLeft != null))
            {
                // A missing right is compared with the boxed int 0. Equality with 0 is then forced
                // to -1, so a left of int 0 against null is LessThan true and Equal false.
                if ((right == null))
                {
                    compareRes = CompareValues(comparableLeft, 0);
                    if ((compareRes == 0))
                    {
                        compareRes = -1;
                    }
                }
                else
                {
                    compareRes = CompareValues(comparableLeft, right);
                }
            }
            else if ((compareableRight != null))
            {
                // Left is null and right is comparable: temp is right compared with 0. Right 5
                // gives temp > 0 and compareRes -1. Right -5 or right 0 both give 1.
                if ((left == null))
                {
                    int temp = CompareValues(compareableRight, 0);
                    if ((temp == 0))
                    {
                        compareRes = 1;
                    }
                    else
                    {
                        compareRes = 1;
                        if ((temp == 0))
                        {
                            compareRes = 0;
                        }
                        if ((temp > 0))
                        {
                            compareRes = -1;
                        }
                    }
                }
                else
                {
                    // Right compares itself with left, and the sign is then flipped to describe
                    // left's side. Right 7 against left 3 gives temp > 0, so compareRes is -1 and
                    // LessThan is true.
                    int temp = CompareValues(compareableRight, left);
                    compareRes = 1;
                    if ((temp == 0))
                    {
                        compareRes = 0;
                    }
                    if ((temp > 0))
                    {
                        compareRes = -1;
                    }
                }
            }
            else
            {
                // Neither side is IComparable, so both sides fall back to their ToString text.
                // string.CompareTo uses culture-sensitive ordering.
                string strLeft = null;
                string strRight = null;
                if ((left != null))
                {
                    strLeft = left.ToString();
                }
                if ((right != null))
                {
                    strRight = right.ToString();
                }
                if ((strLeft != null))
                {
                    // A present left text ranks above a missing right, so GreaterThan is true.
                    if ((strRight == null))
                    {
                        compareRes = 1;
                    }
                    else
                    {
                        compareRes = strLeft.CompareTo(strRight);
                    }
                }
                else if ((strRight != null))
                {
                    // A missing left text ranks below any present right text.
                    if ((strLeft == null))
                    {
                        compareRes = -1;
                    }
                    else
                    {
                        int temp = strRight.CompareTo(strLeft);
                        compareRes = 1;
                        if ((temp == 0))
                        {
                            compareRes = 0;
                        }
                        if ((temp > 0))
                        {
                            compareRes = -1;
                        }
                    }
                }
                else
                {
                    // Neither side produced text, so the two count as equal.
                    compareRes = 0;
                }
            }
            // Maps the sign to the operator's result. None shares the Equal case.
            switch (this.Operator)
            {
                case FilterExpressionOperatorType.None:
                case FilterExpressionOperatorType.Equal:
                    return (compareRes == 0);
                case FilterExpressionOperatorType.GreaterThan:
                    return (compareRes > 0);
                case FilterExpressionOperatorType.GreaterThanOrEqual:
                    return (compareRes >= 0);
                case FilterExpressionOperatorType.LessThan:
                    return (compareRes < 0);
                case FilterExpressionOperatorType.LessThanOrEqual:
                    return (compareRes <= 0);
                case FilterExpressionOperatorType.NotEqual:
                    return (compareRes != 0);
                default:
                    // Reached only when this method is called with a non-comparison operator,
                    // which Evaluate never does.
                    throw new System.InvalidOperationException();
            }
        }
        
        /// <summary>
        /// Values of one type compare themselves, numbers of different types compare as doubles,
        /// and any other pair compares by its text, so that no pair throws.
        /// </summary>
        internal static int CompareValues(System.IComparable value, object other)
        {
            if (value.GetType() == other.GetType())
            {
                return value.CompareTo(other);
            }
            if (IsNumber(value) && IsNumber(other))
            {
                return Convert.ToDouble(value).CompareTo(Convert.ToDouble(other));
            }
            return value.ToString().CompareTo(other.ToString());
        }

        private static bool IsNumber(object value)
        {
            var code = Convert.GetTypeCode(value);
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        /// <summary>
        /// Both children are evaluated first, so neither side is skipped the way &amp;&amp; would
        /// skip it. Each result must be a bool or null, because the casts below unbox to bool.
        /// </summary>
        private object EvaluateLogical(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            object left = null;
            object right = null;
            if ((this.Left != null))
            {
                left = this.Left.Evaluate(item, dataProvider, schema);
            }
            if ((this.Right != null))
            {
                right = this.Right.Evaluate(item, dataProvider, schema);
            }
            // With no value on either side the result is false for every operator, Not included.
            if (((right == null) 
                        && (left == null)))
            {
                return false;
            }
            // A single missing side counts as false. For example, And with left true and right
            // null gives false, and Or gives true.
            if ((right == null))
            {
                right = false;
            }
            if ((left == null))
            {
                left = false;
            }
            switch (this.Operator)
            {
                case FilterExpressionOperatorType.And:
                    return ((bool)(left) 
                                && (bool)(right));
                case FilterExpressionOperatorType.Not:
                    // Not negates Right only when no Left expression is set. A Left expression
                    // that evaluated to null has already become false, so Not returns true for it.
                    if ((this.Left == null))
                    {
                        return !((bool)(right));
                    }
                    return !((bool)(left));
                case FilterExpressionOperatorType.Or:
                    return ((bool)(left) 
                                || (bool)(right));
                // Operators outside And, Or and Not fall through to false rather than throwing.
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Evaluates both children, picks the first type in the order decimal, double, float, long,
        /// int, short, byte that either operand has, and computes in that type.
        /// </summary>
        private object EvaluateArithmetic(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            object left = null;
            object right = null;
            if ((this.Left != null))
            {
                left = this.Left.Evaluate(item, dataProvider, schema);
            }
            if ((this.Right != null))
            {
                right = this.Right.Evaluate(item, dataProvider, schema);
            }
            // A null operand returns the other operand as is, whatever the operator. For example,
            // 5 Add null gives 5.
            if ((left == null))
            {
                return right;
            }
            if ((right == null))
            {
                return left;
            }
            if (((left == null) 
                        && (right == null)))
            {
                return 0d;
            }
            // Both operands are converted to the chosen type, so a decimal 2 with an int 3 adds
            // as decimals.
            if (((left is decimal) || (right is decimal)))
            {
                left = Convert.ToDecimal(left);
                right = Convert.ToDecimal(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((decimal)(left) + (decimal)(right));
                    case FilterExpressionOperatorType.Divide:
                        return ((decimal)(left) / (decimal)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((decimal)(left) % (decimal)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((decimal)(left) * (decimal)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((decimal)(left) - (decimal)(right));
                }
            }
            if (((left is double) || (right is double)))
            {
                left = Convert.ToDouble(left);
                right = Convert.ToDouble(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((double)(left) + (double)(right));
                    case FilterExpressionOperatorType.Divide:
                        // Double division by zero gives infinity or NaN instead of throwing.
                        return ((double)(left) / (double)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((double)(left) % (double)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((double)(left) * (double)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((double)(left) - (double)(right));
                }
            }
            if (((left is float) || (right is float)))
            {
                left = Convert.ToSingle(left);
                right = Convert.ToSingle(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((float)(left) + (float)(right));
                    case FilterExpressionOperatorType.Divide:
                        return ((float)(left) / (float)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((float)(left) % (float)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((float)(left) * (float)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((float)(left) - (float)(right));
                }
            }
            if (((left is long) || (right is long)))
            {
                left = Convert.ToInt64(left);
                right = Convert.ToInt64(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((long)(left) + (long)(right));
                    case FilterExpressionOperatorType.Divide:
                        // Integer division or modulo by zero throws DivideByZeroException for
                        // long, int, short and byte.
                        return ((long)(left) / (long)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((long)(left) % (long)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((long)(left) * (long)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((long)(left) - (long)(right));
                }
            }
            if (((left is int) || (right is int)))
            {
                left = Convert.ToInt32(left);
                right = Convert.ToInt32(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((int)(left) + (int)(right));
                    case FilterExpressionOperatorType.Divide:
                        return ((int)(left) / (int)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((int)(left) % (int)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((int)(left) * (int)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((int)(left) - (int)(right));
                }
            }
            // C# promotes short operands to int, so this branch returns a boxed int, not a short.
            if (((left is System.Int16) || (right is short)))
            {
                left = Convert.ToInt16(left);
                right = Convert.ToInt16(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((System.Int16)(left) + (System.Int16)(right));
                    case FilterExpressionOperatorType.Divide:
                        return ((System.Int16)(left) / (System.Int16)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((System.Int16)(left) % (System.Int16)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((System.Int16)(left) * (System.Int16)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((System.Int16)(left) - (System.Int16)(right));
                }
            }
            // Byte arithmetic is also done in int, so 200 + 100 returns the int 300 instead of
            // wrapping.
            if (((left is byte) || (right is byte)))
            {
                left = Convert.ToByte(left);
                right = Convert.ToByte(right);
                switch (this.Operator)
                {
                    case FilterExpressionOperatorType.Add:
                        return ((byte)(left) + (byte)(right));
                    case FilterExpressionOperatorType.Divide:
                        return ((byte)(left) / (byte)(right));
                    case FilterExpressionOperatorType.Modulo:
                        return ((byte)(left) % (byte)(right));
                    case FilterExpressionOperatorType.Multiply:
                        return ((byte)(left) * (byte)(right));
                    case FilterExpressionOperatorType.Subtract:
                        return ((byte)(left) - (byte)(right));
                }
            }
            // Reached for operand types outside the ladder, such as strings or dates.
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// A function call node: a function type plus an ordered argument list. Evaluate maps
    /// positional arguments onto the function.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class FunctionFilterExpression : FilterExpression
    {
        /// <summary>
        /// A node created without arguments starts as Ceiling.
        /// </summary>
        private FilterExpressionFunctionType _function = FilterExpressionFunctionType.Ceiling;

        /// <summary>
        /// One collection per instance, never replaced. Callers add arguments to it through
        /// FunctionArguments.
        /// </summary>
        private FilterExpressionCollection _functionArguments = new FilterExpressionCollection();

        public FunctionFilterExpression() : 
                base()
        {
        }
        
        /// <summary>
        /// Copies the params array into the argument collection in order. Null entries are kept and
        /// later evaluate as null.
        /// </summary>
        public FunctionFilterExpression(FilterExpressionFunctionType function, params FilterExpression[] args) : 
                base()
        {
            this._function = function;
            for (int i = 0; (i < args.Length); i = (i + 1))
            {
                this._functionArguments.Add(args[i]);
            }
        }
        
        /// <summary>
        /// FilterExpressionVisitor relies on this flag before casting to this type.
        /// </summary>
        public override bool IsFunction
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Depends only on the function type, which is why the FunctionType setter refreshes it.
        /// </summary>
        protected override bool ResolveHasBooleanReturn()
        {
            return this.IsBooleanFunction;
        }
        
        public FilterExpressionFunctionType FunctionType
        {
            get
            {
                return this._function;
            }
            set
            {
                this._function = value;
                this.UpdateBooleanReturn();
            }
        }
        
        /// <summary>
        /// Lists only Contains, EndsWith and StartsWith as boolean-returning.
        /// </summary>
        protected bool IsBooleanFunction
        {
            get
            {
                switch (this.FunctionType)
                {
                    case FilterExpressionFunctionType.Contains:
                    case FilterExpressionFunctionType.EndsWith:
                    case FilterExpressionFunctionType.StartsWith:
                        return true;
                    default:
                        return false;
                }
            }
        }
        
        /// <summary>
        /// Returns the live collection, so additions and removals change this node directly.
        /// </summary>
        public FilterExpressionCollection FunctionArguments
        {
            get
            {
                return this._functionArguments;
            }
        }
        
        /// <summary>
        /// Counts the collection's All items, so it is false for a node built with no arguments.
        /// </summary>
        public bool HasFunctionArguments
        {
            get
            {
                return (this._functionArguments.All.Count > 0);
            }
        }
        
        /// <summary>
        /// Evaluates the arguments in order and keeps the first three results as a1, a2 and a3. A
        /// null entry leaves its slot null. The loop checks i &gt; 3 only after evaluating, so
        /// indexes 3 and 4 are evaluated but discarded, and evaluation stops there. The switch
        /// below then reads only the slots each function needs.
        /// </summary>
        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            object a1 = null;
            object a2 = null;
            object a3 = null;
            var args = this.FunctionArguments.All;
            if ((args.Count > 0))
            {
                for (int i = 0; (i < args.Count); i = (i + 1))
                {
                    object arg = null;
                    if ((args[i] != null))
                    {
                        arg = args[i].Evaluate(item, dataProvider, schema);
                    }
                    switch (i)
                    {
                        case 0:
                            a1 = arg;
                            break;
                        case 1:
                            a2 = arg;
                            break;
                        case 2:
                            a3 = arg;
                            break;
                        case 3:
                            break;
                    }
                    if ((i > 3))
                    {
                        break;
                    }
                }
            }
            switch (this.FunctionType)
            {
                // A null argument becomes 0.0. Decimals keep decimal precision. Every other value
                // is unboxed as double, so it must already be a boxed double.
                case FilterExpressionFunctionType.Ceiling:
                    if ((a1 == null))
                    {
                        a1 = 0d;
                    }
                    if ((a1 is decimal))
                    {
                        return System.Math.Ceiling((decimal)(a1));
                    }
                    return System.Math.Ceiling((double)(a1));
                case FilterExpressionFunctionType.Floor:
                    if ((a1 == null))
                    {
                        a1 = 0d;
                    }
                    if ((a1 is decimal))
                    {
                        return System.Math.Floor((decimal)(a1));
                    }
                    return System.Math.Floor((double)(a1));
                // Math.Round defaults to round-half-to-even, so 2.5 gives 2 and 3.5 gives 4.
                case FilterExpressionFunctionType.Round:
                    if ((a1 == null))
                    {
                        a1 = 0d;
                    }
                    if ((a1 is decimal))
                    {
                        return System.Math.Round((decimal)(a1));
                    }
                    return (double)(System.Math.Round((double)(a1)));
                // A null date gives the int 0. The exact-type check sends DateTimeOffset to its
                // own Day, and everything else is unboxed as DateTime. The same pattern repeats
                // for Hour, Minute, Month, Year and Second.
                case FilterExpressionFunctionType.Day:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Day;
                    }
                    return ((System.DateTime)(a1)).Day;
                case FilterExpressionFunctionType.Hour:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Hour;
                    }
                    return ((System.DateTime)(a1)).Hour;
                case FilterExpressionFunctionType.Minute:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Minute;
                    }
                    return ((System.DateTime)(a1)).Minute;
                case FilterExpressionFunctionType.Month:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Month;
                    }
                    return ((System.DateTime)(a1)).Month;
                case FilterExpressionFunctionType.Year:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Year;
                    }
                    return ((System.DateTime)(a1)).Year;
                case FilterExpressionFunctionType.Second:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Second;
                    }
                    return ((System.DateTime)(a1)).Second;
                // DateTimeOffset.Date and DateTime.Date both return a DateTime with the time of
                // day set to midnight. A null argument still returns the int 0, not a date.
                case FilterExpressionFunctionType.Date:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1)).Date;
                    }
                    return ((System.DateTime)(a1)).Date;
                // A null argument gives 0. Otherwise the value is returned as its own type with
                // its time of day intact.
                case FilterExpressionFunctionType.Time:
                    if ((a1 == null))
                    {
                        return 0;
                    }
                    if ((typeof(System.DateTimeOffset) == a1.GetType()))
                    {
                        return ((System.DateTimeOffset)(a1));
                    }
                    return ((System.DateTime)(a1));
                // Ignores the arguments and the item and returns local time, so results differ
                // between calls.
                case FilterExpressionFunctionType.Now:
                    return System.DateTime.Now;
                // The target type comes from a2 and a3 through GetTargetType. A null value counts
                // as matching. IsAssignableFrom also accepts derived types and implemented
                // interfaces, and a target of object accepts any value.
                case FilterExpressionFunctionType.IsOf:
                    System.Type isofStruct = this.GetTargetType(a2, a3);
                    object isofObj = a1;
                    if ((isofObj == null))
                    {
                        return true;
                    }
                    if ((isofStruct == null))
                    {
                        return false;
                    }
                    if (isofStruct.IsAssignableFrom(isofObj.GetType()))
                    {
                        return true;
                    }
                    return false;
                // The value must already be assignable to the target type. If it is not, or it
                // is null, the result is null. If it is, CoerceType converts the value.
                case FilterExpressionFunctionType.Cast:
                    System.Type castTargetStruct = this.GetTargetType(a2, a3);
                    object castObj = a1;
                    if ((castObj == null))
                    {
                        return null;
                    }
                    if ((castTargetStruct == null))
                    {
                        return false;
                    }
                    if (!castTargetStruct.IsAssignableFrom(castObj.GetType()))
                    {
                        return null;
                    }
                    return this.CoerceType(castObj, castTargetStruct);
                // Null arguments become empty strings. Non-string arguments fail the cast. For
                // example, "ab" and null give "ab".
                case FilterExpressionFunctionType.Concat:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = "";
                    }
                    return (string)(a1) + (string)(a2);
                case FilterExpressionFunctionType.EndsWith:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = "";
                    }
                    return ((string)(a1)).EndsWith((string)(a2));
                // Returns -1 when a2 is not found. An empty search string, including a null one,
                // returns 0. The string.IndexOf(string) overload compares using the current
                // culture.
                case FilterExpressionFunctionType.IndexOf:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = "";
                    }
                    return ((string)(a1)).IndexOf((string)(a2));
                // A null string has length 0 rather than throwing.
                case FilterExpressionFunctionType.Length:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    return ((string)(a1)).Length;
                // Null arguments become empty strings. Note that string.Replace rejects an empty
                // search value.
                case FilterExpressionFunctionType.Replace:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = "";
                    }
                    if ((a3 == null))
                    {
                        a3 = "";
                    }
                    return ((string)(a1)).Replace((string)(a2), (string)(a3));
                case FilterExpressionFunctionType.StartsWith:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = "";
                    }
                    return ((string)(a1)).StartsWith((string)(a2));
                // A null start becomes 0, and a null length takes the rest of the string. For
                // example, "filter" with 1 and 3 gives "ilt". Start and length must be boxed ints
                // inside the string's bounds.
                case FilterExpressionFunctionType.Substring:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = 0;
                    }
                    if ((a3 != null))
                    {
                        return ((string)(a1)).Substring((int)(a2), (int)(a3));
                    }
                    return ((string)(a1)).Substring((int)(a2));
                // Null arguments become empty strings, and any string contains the empty string,
                // so a missing a2 gives true. string.Contains compares ordinally, unlike
                // StartsWith and EndsWith.
                case FilterExpressionFunctionType.Contains:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    if ((a2 == null))
                    {
                        a2 = "";
                    }
                    return ((string)(a1)).Contains((string)(a2));
                // ToLower and ToUpper use the current culture's casing rules.
                case FilterExpressionFunctionType.ToLower:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    return ((string)(a1)).ToLower();
                case FilterExpressionFunctionType.ToUpper:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    return ((string)(a1)).ToUpper();
                case FilterExpressionFunctionType.Trim:
                    if ((a1 == null))
                    {
                        a1 = "";
                    }
                    return ((string)(a1)).Trim();
                // Any function type not handled above throws.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Converts a value already known to be assignable to the target type into that type using
        /// Convert. Target types not listed, such as double, float or object, come back unchanged.
        /// </summary>
        private object CoerceType(object val, Type targetType)
        {
            if (targetType == typeof(string))
            {
                if (val == null)
                {
                    return "";
                }
                return val.ToString();
            }
            // Int16 targets are converted with ToInt32, so the result is a boxed int.
            if (targetType == typeof(int) || targetType == typeof(System.Int16) || targetType == typeof(int))
            {
                return System.Convert.ToInt32(val);
            }
            if (targetType == typeof(bool))
            {
                return System.Convert.ToBoolean(val);
            }
            if (targetType == typeof(byte))
            {
                return System.Convert.ToByte(val);
            }
            if (targetType == typeof(DateTime))
            {
                return System.Convert.ToDateTime(val);
            }
            // An existing DateTimeOffset is kept as is. Any other value becomes a DateTime first,
            // and the DateTimeOffset constructor takes its offset from that DateTime's Kind.
            if (targetType == typeof(DateTimeOffset))
            {
                if (val is DateTimeOffset)
                {
                    return (DateTimeOffset)val;
                }
                return new DateTimeOffset(System.Convert.ToDateTime(val));
            }
            if (targetType == typeof(long) || targetType == typeof(System.Int64))
            {
                return System.Convert.ToInt64(val);
            }
            if (targetType == typeof(decimal))
            {
                return Convert.ToDecimal(val);
            }
            if (targetType == typeof(sbyte))
            {
                return Convert.ToSByte(val);
            }
            return val;
        }

        /// <summary>
        /// Resolves a CLR type from a schema property type, given as the enum or its int value, or
        /// from a type name. Anything unrecognised yields object, which makes IsOf accept every
        /// value.
        /// </summary>
        private Type GetTargetType(object propertyType, object literalValue)
        {
            if (propertyType is DataSourceSchemaPropertyType || propertyType is int)
            {
                // Unboxing a boxed enum to its underlying int is allowed, so both accepted forms
                // reach the same switch.
                switch ((DataSourceSchemaPropertyType)((int)propertyType))
                {
                    case DataSourceSchemaPropertyType.BooleanValue:
                        return typeof(bool);
                    case DataSourceSchemaPropertyType.ByteValue:
                        return typeof(byte);
                    case DataSourceSchemaPropertyType.DateTimeOffsetValue:
                        return typeof(System.DateTimeOffset);
                    case DataSourceSchemaPropertyType.DateTimeValue:
                        return typeof(System.DateTime);
                    case DataSourceSchemaPropertyType.DecimalValue:
                        return typeof(decimal);
                    case DataSourceSchemaPropertyType.DoubleValue:
                        return typeof(double);
                    case DataSourceSchemaPropertyType.IntValue:
                        return typeof(int);
                    case DataSourceSchemaPropertyType.LongValue:
                        return typeof(long);
                    // ObjectValue defers to the name table when a3 holds a string, so a generic
                    // object column can still name a concrete type.
                    case DataSourceSchemaPropertyType.ObjectValue:
                        if (literalValue != null && literalValue is string)
                        {
                            return GetLiteralTargetType((string)literalValue);
                        }
                        return typeof(object);
                    case DataSourceSchemaPropertyType.ShortValue:
                        return typeof(System.Int16);
                    case DataSourceSchemaPropertyType.SingleValue:
                        return typeof(float);
                    case DataSourceSchemaPropertyType.StringValue:
                        return typeof(string);
                }
            }
            else if (propertyType is string)
            {
                return GetLiteralTargetType((string)propertyType);
            }
            return typeof(object);
        }

        /// <summary>
        /// Maps a type name to a CLR type by exact, case-sensitive match. Names with and without an
        /// "Edm." prefix are accepted. SByte names map to byte, and time names map to DateTime. A
        /// null or unknown name yields object.
        /// </summary>
        private Type GetLiteralTargetType(string literalValue)
        {
            switch (literalValue)
            {
                case "Edm.Boolean":
                case "Boolean":
                case "bool":
                case "boolean":
                    return typeof(bool);
                case "Edm.Byte":
                case "Byte":
                case "byte":
                case "Edm.SByte":
                case "SByte":
                    return typeof(byte);
                case "Edm.DateTimeOffset":
                case "DateTimeOffset":
                    return typeof(System.DateTimeOffset);
                case "Edm.DateTime":
                case "DateTime":
                case "Calendar":
                case "datetime":
                case "calendar":
                case "Edm.Time":
                case "Time":
                case "time":
                    return typeof(System.DateTime);
                case "Edm.Decimal":
                case "Decimal":
                case "decimal":
                    return typeof(decimal);
                case "Edm.Double":
                case "Double":
                case "double":
                    return typeof(double);
                case "Edm.Float":
                case "Float":
                case "float":
                case "Edm.Single":
                case "Single":
                case "single":
                    return typeof(float);
                case "Edm.Int16":
                case "Int16":
                case "Short":
                case "short":
                    return typeof(System.Int16);
                case "Edm.Int32":
                case "Int32":
                case "int":
                case "Integer":
                    return typeof(int);
                case "Edm.Int64":
                case "Int64":
                case "long":
                case "Long":
                    return typeof(long);
                case "Edm.String":
                case "String":
                case "string":
                    return typeof(string);
                default:
                    return typeof(object);
            }
        }
    }

    /// <summary>
    /// A leaf node that names a property, whose value is read from each item through the data
    /// provider.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class PropertyReferenceFilterExpression : FilterExpression
    {
        private string _propertyReference;

        public PropertyReferenceFilterExpression() : 
                base()
        {
        }
        
        public PropertyReferenceFilterExpression(string propertyReference) : 
                base()
        {
            this._propertyReference = propertyReference;
        }
        
        public override bool IsPropertyReference
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Always false, even when the named property holds booleans.
        /// </summary>
        protected override bool ResolveHasBooleanReturn()
        {
            return false;
        }
        
        /// <summary>
        /// Read by OperationFilterExpression.PropertyName to expose the name of a
        /// property-reference left side.
        /// </summary>
        internal string PropertyReference
        {
            get
            {
                return this._propertyReference;
            }
            set
            {
                this._propertyReference = value;
            }
        }
        
        /// <summary>
        /// Delegates entirely to the provider's GetItemValue with the stored name. The schema
        /// argument is not used, and the provider must not be null.
        /// </summary>
        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            return dataProvider.GetItemValue(item, this.PropertyReference);
        }
    }

    /// <summary>
    /// A leaf node holding a fixed value. Evaluate returns that value for every item.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class LiteralFilterExpression : FilterExpression
    {
        private object _literalValue;
        /// <summary>
        /// Set only through the two-argument constructor or the property. Evaluate ignores it.
        /// </summary>
        private bool _leaveUnquoted;

        public LiteralFilterExpression() :
                base()
        {
        }
        
        public LiteralFilterExpression(object literalValue) : 
                base()
        {
            this._literalValue = literalValue;
        }
        
        public LiteralFilterExpression(string stringLiteral, bool leaveUnquoted) : 
                base()
        {
            this._literalValue = stringLiteral;
            this._leaveUnquoted = leaveUnquoted;
        }
        
        public override bool IsLiteral
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// True when the stored value is null. OperationFilterExpression.Value relies on this to
        /// report null.
        /// </summary>
        public override bool IsNull
        {
            get
            {
                return (this.LiteralValue == null);
            }
        }
        
        public object LiteralValue
        {
            get
            {
                return this._literalValue;
            }
            set
            {
                this._literalValue = value;
            }
        }
        
        public bool LeaveUnquoted
        {
            get
            {
                return this._leaveUnquoted;
            }
            set
            {
                this._leaveUnquoted = value;
            }
        }
        
        /// <summary>
        /// Boolean-returning only when the stored value is a bool. The LiteralValue setter does not
        /// call UpdateBooleanReturn.
        /// </summary>
        protected override bool ResolveHasBooleanReturn()
        {
            return this.LiteralValue is bool;
        }
        
        /// <summary>
        /// Ignores item, provider and schema.
        /// </summary>
        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            return this.LiteralValue;
        }
    }
    /// <summary>
    /// Holds function arguments. FunctionFilterExpression and the visitor read its items through
    /// All.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class FilterExpressionCollection : SyncableObservableCollection<FilterExpression>
    {

    }

    /// <summary>
    /// Walks an expression tree. Visit dispatches by checking the operation, function, literal and
    /// property-reference flags in that order. The base Visit methods only descend into children,
    /// so an override should call the base method to keep walking below that node. An expression
    /// with none of these flags is silently skipped.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class FilterExpressionVisitor
    {
        /// <summary>
        /// A null expression throws. This also covers null entries inside a function's argument
        /// list.
        /// </summary>
        public void Visit(FilterExpression expression)
        {
            if ((expression == null))
            {
                throw new System.InvalidOperationException("Expected an expression but found none");
            }
            if (expression.IsOperation)
            {
                this.VisitOperationExpression(((OperationFilterExpression)(expression)));
                return;
            }
            if (expression.IsFunction)
            {
                this.VisitFunctionExpression(((FunctionFilterExpression)(expression)));
                return;
            }
            if (expression.IsLiteral)
            {
                this.VisitLiteralExpression(((LiteralFilterExpression)(expression)));
                return;
            }
            if (expression.IsPropertyReference)
            {
                this.VisitPropertyReferenceExpression(((PropertyReferenceFilterExpression)(expression)));
                return;
            }
        }
        
        /// <summary>
        /// Visits Left before Right and skips a side that is not set.
        /// </summary>
        public virtual void VisitOperationExpression(OperationFilterExpression expression)
        {
            if ((expression.Left != null))
            {
                this.Visit(expression.Left);
            }
            if ((expression.Right != null))
            {
                this.Visit(expression.Right);
            }
        }
        
        /// <summary>
        /// Visits arguments in collection order. A null argument reaches Visit and throws.
        /// </summary>
        public virtual void VisitFunctionExpression(FunctionFilterExpression expression)
        {
            for (int i = 0; (i < expression.FunctionArguments.All.Count); i = (i + 1))
            {
                this.Visit(expression.FunctionArguments.All[i]);
            }
        }
        
        /// <summary>
        /// Leaf node with nothing to descend into. Overrides act on the literal here.
        /// </summary>
        public virtual void VisitLiteralExpression(LiteralFilterExpression expression)
        {
        }
        
        /// <summary>
        /// Leaf node. Overrides can collect the referenced property names here.
        /// </summary>
        public virtual void VisitPropertyReferenceExpression(PropertyReferenceFilterExpression expression)
        {
        }
    }

    /// <summary>
    /// Carries the new schema and a count, both fixed when the event is created and exposed
    /// read-only.
    /// </summary>
    public class DataSourceSchemaChangedEventArgs : EventArgs
    {
        private int _count;

        private IDataSourceSchema _schema;

        public DataSourceSchemaChangedEventArgs(IDataSourceSchema schema, int currentCount)
        {
            this._schema = schema;
            this._count = currentCount;
        }

        public IDataSourceSchema Schema
        {
            get
            {
                return this._schema;
            }
        }

        public int Count
        {
            get
            {
                return this._count;
            }
        }
    }



    /// <summary>
    /// The same shape as DataSourceSchemaChangedEventArgs: a schema and count fixed at
    /// construction.
    /// </summary>
    public class DataSourceDataProviderSchemaChangedEventArgs : EventArgs
    {
        private int _count;

        private IDataSourceSchema _schema;

        public DataSourceDataProviderSchemaChangedEventArgs(IDataSourceSchema schema, int currentCount)
        {
            this._schema = schema;
            this._count = currentCount;
        }

        public IDataSourceSchema Schema
        {
            get
            {
                return this._schema;
            }
        }

        public int Count
        {
            get
            {
                return this._count;
            }
        }
    }
    /// <summary>
    /// An IDataSourceSchema over arrays given at construction. The arrays are stored and returned
    /// by reference without copying or validation, so later changes to them show through the
    /// schema.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute()]
    public class DefaultDataSourceSchema : IDataSourceSchema
    {
        private string[] _valueNames;

        private DataSourceSchemaPropertyType[] _valueTypes;

        private string[] _primaryKey;

        private string[][] _propertyDataIntents;
        public DefaultDataSourceSchema(string[] valueNames, DataSourceSchemaPropertyType[] valueTypes, string[] primaryKey, string[][] propertyDataIntents)
        {
            this._valueNames = valueNames;
            this._valueTypes = valueTypes;
            this._primaryKey = primaryKey;
            this._propertyDataIntents = propertyDataIntents;
        }
        public string[] PrimaryKey
        {
            get
            {
                return this._primaryKey;
            }
        }
        public string[] PropertyNames
        {
            get
            {
                return this._valueNames;
            }
        }
        public DataSourceSchemaPropertyType[] PropertyTypes
        {
            get
            {
                return this._valueTypes;
            }
        }
        public string[][] PropertyDataIntents
        {
            get
            {
                return this._propertyDataIntents;
            }
        }
    }

    /// <summary>
    /// A read-only pair of a start index and a section key, fixed at construction.
    /// </summary>
    public class DefaultSectionInformation : ISectionInformation
    {
        private int _startIndex;

        private object _sectionKey;

        public DefaultSectionInformation(int startIndex, object sectionKey)
        {
            this._startIndex = startIndex;
            this._sectionKey = sectionKey;
        }

        public int StartIndex
        {
            get
            {
                return this._startIndex;
            }
        }

        public object SectionKey
        {
            get
            {
                return this._sectionKey;
            }
        }
    }
}
