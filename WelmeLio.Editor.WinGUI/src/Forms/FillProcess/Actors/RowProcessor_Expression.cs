/*
 * Evaluates an NCalc2 expression once per row, resolving each parameter name in the expression to
 * the same-named column of the current row. Initialise parses the expression and hooks up the
 * parameter handler. ProcessRow points that handler at the row and evaluates. Finalise unhooks the
 * handler and clears the shared state, so calls must run in that order. Column values are
 * converted to the storage type that matches the chosen output type, falling back to a per-type
 * default.
 */
using System;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using NCalc2;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors
{
    public class RowProcessor_Expression : IRowProcessor
    {
        public enum OutputType
        {
            Text,
            Number
        }

        private readonly string _strExpression;
        private readonly OutputType _outputType;

        private NCalc2.Expression _expressionEval;
        private View _viewOperate;
        private Row  _rowCurrent;
        private int _errorCount;

        public RowProcessor_Expression(string intExpression, OutputType outputType)
        {
            _strExpression = intExpression;
            _outputType = outputType;
        }

        public string Expression
        {
            get { return _strExpression; }
        }

        public OutputType Type
        {
            get { return _outputType; }
        }

        public void Initialise(View viewOperate, int intExpressionRow, int intEndRow)
        {
            try
            {
                // A parse failure, whether reported by HasErrors or thrown, leaves the evaluator
                // null, so ProcessRow returns null for every row until Initialise runs again.
                _expressionEval = new NCalc2.Expression(_strExpression);
                if (!_expressionEval.HasErrors())
                {
                    _expressionEval.EvaluateParameter += _expressionEval_EvaluateParameter;
                    // The parameter handler reads columns from this view, not from the view later
                    // passed to ProcessRow.
                    _viewOperate = viewOperate;
                }
                else
                {
                    _expressionEval = null;
                }
            }
            catch (Exception)
            {
                _expressionEval = null;
            }

            _errorCount = 0;
        }

        public object ProcessRow(View viewOperate, Row rowSource)
        {
            if (_expressionEval == null)
            {
                return null;
            }

            // If we've had more than ten errors in a row, stop processing
            if (_errorCount > 10)
            {
                return null;
            }

            // Stored so the parameter handler, which fires during Evaluate, reads its values from
            // this row.
            _rowCurrent = rowSource;

            try
            {
                var objReturn = _expressionEval.Evaluate();
                // Only consecutive failures count. Once the count passes ten, ProcessRow returns
                // before evaluating, so no later success can reset it; only Initialise or Finalise
                // do.
                _errorCount = 0;
                return objReturn;
            }
            catch (Exception ex)
            {
                _errorCount++;
                // The exception message becomes the row's value, so a failed evaluation shows up
                // as text in the output.
                return ex.Message;
            }
        }

        public void Finalise(View viewOperate)
        {
            if (_expressionEval != null)
            {
                _expressionEval.EvaluateParameter -= _expressionEval_EvaluateParameter;
            }
            _expressionEval = null;
            _viewOperate = null;
            _rowCurrent = null;
            _errorCount = 0;
        }

        void _expressionEval_EvaluateParameter(string name, ParameterArgs args)
        {
            // Parameter names are looked up as column names. An unknown name, or a value that
            // fails conversion, yields GetDefault instead, for example an empty string for Text
            // output.
            Column col = _viewOperate.Columns[name];
            if (col != null)
            {
                object value = _rowCurrent[col];
                object typedValue;
                if (GetStorageType().TryConvertType(value, out typedValue))
                {
                    args.Result = typedValue;
                    return;
                }
            }

            args.Result = GetDefault();
        }

        private Column.StorageType GetStorageType()
        {
            if (_outputType == OutputType.Number)
            {
                // Number output converts column values as Float; the default for a missing value
                // is double zero.
                return Column.StorageType.Float;
            }

            return Column.StorageType.Text;
        }

        private object GetDefault()
        {
            // Text gives an empty string and Number gives double zero, matching the storage types
            // GetStorageType picks.
            switch (_outputType)
            {
                case OutputType.Text:
                    return string.Empty;
                
                case OutputType.Number:
                    return 0d;
                
                default:
                    return null;
            }
        }
    }
}
