/*
 * Renders a filter expression tree as OData filter text by walking it depth first and appending
 * each node to one shared StringBuilder, which ToString then returns. Operators map to OData
 * keywords and are written infix, and functions become name(arg, ...) calls. Property references
 * are copied verbatim, and literals are formatted by the injected IODataLiteralEmitter. The buffer
 * is never cleared, so every Visit call on the same instance adds to the text already there.
 */
using System.Linq;
using System.Text;

namespace Infragistics.Controls.DataSource
{
	[System.Runtime.CompilerServices.DontHideAttribute]
	public class ODataDataSourceFilterExpressionVisitor : FilterExpressionVisitor
	{
		private StringBuilder _sb;
		private IODataLiteralEmitter _literalEmitter;

		public ODataDataSourceFilterExpressionVisitor()
		{
			_literalEmitter = new DefaultODataLiteralEmitter();
			_sb = new StringBuilder();
		}
		/// <summary>
		/// Chains to the parameterless constructor so the buffer is created, then replaces the
		/// default emitter with the given one.
		/// </summary>
		public ODataDataSourceFilterExpressionVisitor(IODataLiteralEmitter literalEmitter)
			: this()
		{
			_literalEmitter = literalEmitter;
		}

		public override string ToString()
		{
			return _sb.ToString();
		}

		public override void VisitOperationExpression(OperationFilterExpression expression)
		{
			// Binary operators take the infix path, while Grouping and Not switch to the unary
			// path below. An operator not listed here is written as eq.
			bool doIndividualRendering = true;
			string op = "";
			switch (expression.Operator)
			{
				case FilterExpressionOperatorType.Add:
				{
					op = "add";
					break;
				}
				case FilterExpressionOperatorType.And:
				{
					op = "and";
					break;
				}
				case FilterExpressionOperatorType.Divide:
				{
					op = "div";
					break;
				}
				case FilterExpressionOperatorType.Equal:
				{
					op = "eq";
					break;
				}
				case FilterExpressionOperatorType.GreaterThan:
				{
					op = "gt";
					break;
				}
				case FilterExpressionOperatorType.GreaterThanOrEqual:
				{
					op = "ge";
					break;
				}
				case FilterExpressionOperatorType.Grouping:
				{
					doIndividualRendering = false;
					break;
				}
				case FilterExpressionOperatorType.LessThan:
				{
					op = "lt";
					break;
				}
				case FilterExpressionOperatorType.LessThanOrEqual:
				{
					op = "le";
					break;
				}
				case FilterExpressionOperatorType.Modulo:
				{
					op = "mod";
					break;
				}
				case FilterExpressionOperatorType.Multiply:
				{
					op = "mul";
					break;
				}
				case FilterExpressionOperatorType.Not:
				{
					op = "not";
					doIndividualRendering = false;
					break;
				}
				case FilterExpressionOperatorType.NotEqual:
				{
					op = "ne";
					break;
				}
				case FilterExpressionOperatorType.Or:
				{
					op = "or";
					break;
				}
				case FilterExpressionOperatorType.Subtract:
				{
					op = "sub";
					break;
				}
				default:
					op = "eq";
					break;
			}

			// Infix rendering adds no parentheses of its own, so precedence in the output comes
			// only from Grouping nodes: And(Equal(Price, 5), Grouping(Or(...))) becomes "Price eq
			// 5 and (... or ...)".
			if (doIndividualRendering)
			{
				this.Visit(expression.Left);

				_sb.Append(" ");
				_sb.Append(op);
				_sb.Append(" ");

				this.Visit(expression.Right);
			}
			else
			{
				if (expression.Operator == FilterExpressionOperatorType.Grouping)
				{
					_sb.Append("(");
				}
				else
				{
					// Not writes "not ", then its operand.
					_sb.Append(op + " ");
				}
				// A unary node may carry its operand on either side; Left wins when both are set.
				if (expression.Left != null)
				{
					this.Visit(expression.Left);
				}
				else
				{
					this.Visit(expression.Right);
				}

				if (expression.Operator == FilterExpressionOperatorType.Grouping)
				{
					_sb.Append(")");
				}
			}
		}

		public override void VisitFunctionExpression(FunctionFilterExpression expression)
		{
			string func = "";
			switch (expression.FunctionType)
			{
				case FilterExpressionFunctionType.Ceiling:
				{
					func = "ceiling";
					break;
				}
				case FilterExpressionFunctionType.Concat:
				{
					func = "concat";
					break;
				}
				case FilterExpressionFunctionType.Contains:
				{
					func = "contains";
					break;
				}
				case FilterExpressionFunctionType.Day:
				{
					func = "day";
					break;
				}
				case FilterExpressionFunctionType.EndsWith:
				{
					func = "endswith";
					break;
				}
				case FilterExpressionFunctionType.Floor:
				{
					func = "floor";
					break;
				}
				case FilterExpressionFunctionType.Hour:
				{
					func = "hour";
					break;
				}
				case FilterExpressionFunctionType.IndexOf:
				{
					func = "indexof";
					break;
				}
				case FilterExpressionFunctionType.Length:
				{
					func = "length";
					break;
				}
				case FilterExpressionFunctionType.Minute:
				{
					func = "minute";
					break;
				}
				case FilterExpressionFunctionType.Month:
				{
					func = "month";
					break;
				}
				case FilterExpressionFunctionType.Replace:
				{
					func = "replace";
					break;
				}
				case FilterExpressionFunctionType.Round:
				{
					func = "round";
					break;
				}
				case FilterExpressionFunctionType.Second:
				{
					func = "second";
					break;
				}
				case FilterExpressionFunctionType.StartsWith:
				{
					func = "startswith";
					break;
				}
				case FilterExpressionFunctionType.Substring:
				{
					func = "substring";
					break;
				}
				case FilterExpressionFunctionType.ToLower:
				{
					func = "tolower";
					break;
				}
				case FilterExpressionFunctionType.ToUpper:
				{
					func = "toupper";
					break;
				}
				case FilterExpressionFunctionType.Trim:
				{
					func = "trim";
					break;
				}
				case FilterExpressionFunctionType.Year:
				{
					func = "year";
					break;
				}
			}

			// Date, Time, Now, IsOf and Cast are written as their lower-case names.
			if (func == "")
			{
				func = expression.FunctionType.ToString().ToLowerInvariant();
			}

			// Arguments are visited in order and separated by ", ", so Contains with arguments
			// Name and 'ab' becomes contains(Name, 'ab').
			_sb.Append(func);
			_sb.Append("(");
				bool first = true;
				for (int i = 0; i < expression.FunctionArguments.All.Count; i++)
				{
					if (first == true)
					{
						first = false;
					}
					else
					{
						_sb.Append(", ");
					}
					this.Visit(expression.FunctionArguments.All[i]);
				}
			_sb.Append(")");
		}

		public override void VisitLiteralExpression(LiteralFilterExpression expression)
		{
			this.RenderLiteral(expression, expression.LiteralValue);
		}

		private void RenderLiteral(LiteralFilterExpression expression, object literalValue)
		{
			// The node's LeaveUnquoted flag is passed through so the emitter can skip quoting a
			// string.
			string strLiteral = _literalEmitter.EmitLiteral(literalValue, expression.LeaveUnquoted);
			_sb.Append(strLiteral);
		}

		public override void VisitPropertyReferenceExpression(PropertyReferenceFilterExpression expression)
		{
			this.RenderPropertyReference(expression.PropertyReference);
		}

		private void RenderPropertyReference(string propertyReference)
		{
			// The reference is appended as given, with no escaping or checking.
			_sb.Append(propertyReference);
		}
	}
}
