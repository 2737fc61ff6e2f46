using System;
using System.Collections.Generic;
using System.Linq;

namespace CalroVex.CommonComponents.ResultsHandler
{
    public enum FromExperiment
    {
        False,
        True
    }

    /// <summary>
    /// One column of doubles per variable, all columns PointCount long. Points not yet set are NaN.
    /// </summary>
    public class ResultsMatrix
    {
        private readonly List<Guid> variables = new List<Guid>();
        private readonly List<List<double>> columns = new List<List<double>>();
        private int pointCount;
        private int capacity;

        /// <summary>
        /// Adds a column for the variable and returns its index.
        /// </summary>
        public int AddVariable(Guid variable)
        {
            List<double> column = new List<double>(capacity);
            column.AddRange(Enumerable.Repeat(double.NaN, pointCount));
            variables.Add(variable);
            columns.Add(column);
            return columns.Count - 1;
        }

        public int PointCount
        {
            get { return pointCount; }
            set
            {
                foreach (List<double> column in columns)
                {
                    if (value < column.Count)
                        column.RemoveRange(value, column.Count - value);
                    else
                        column.AddRange(Enumerable.Repeat(double.NaN, value - column.Count));
                }
                pointCount = value;
            }
        }

        public int Capacity
        {
            get { return capacity; }
            set
            {
                capacity = Math.Max(value, pointCount);
                foreach (List<double> column in columns)
                    column.Capacity = capacity;
            }
        }

        public void SetValues(int variableIndex, int start, int count, double[] values, FromExperiment fromExperiment)
        {
            for (int i = 0; i < count; i++)
                columns[variableIndex][start + i] = values[i];
        }

        public void SetValue(int variableIndex, int point, double value, FromExperiment fromExperiment)
        {
            columns[variableIndex][point] = value;
        }

        /// <summary>
        /// A point past the column's end, as point 0 of an empty zone, has no value: NaN.
        /// </summary>
        public double GetDouble(int variableIndex, int point)
        {
            List<double> column = columns[variableIndex];
            return point < column.Count ? column[point] : double.NaN;
        }

        public bool ContainsVariable(Guid variable)
        {
            return variables.Contains(variable);
        }

        /// <summary>
        /// The index of the variable's first column, or -1.
        /// </summary>
        public int GetVariableIndex(Guid variable)
        {
            return variables.IndexOf(variable);
        }

        public List<Guid> GetVariables()
        {
            return new List<Guid>(variables);
        }

        /// <summary>
        /// Takes the source's variables, with no points.
        /// </summary>
        public void CopyFromNoData(ResultsMatrix source)
        {
            variables.Clear();
            columns.Clear();
            pointCount = 0;
            foreach (Guid variable in source.variables)
                AddVariable(variable);
        }

        /// <summary>
        /// Copies the given variables' values at sourcePoint of the source to targetPoint here.
        /// </summary>
        public void CopyPointFrom(ResultsMatrix source, int sourcePoint, int targetPoint, IEnumerable<Guid> variablesToCopy)
        {
            foreach (Guid variable in variablesToCopy)
                SetValue(GetVariableIndex(variable), targetPoint, source.GetDouble(source.GetVariableIndex(variable), sourcePoint), FromExperiment.True);
        }

        /// <summary>
        /// Removes count points from start on.
        /// </summary>
        public void RemovePoint(int start, int count)
        {
            foreach (List<double> column in columns)
                column.RemoveRange(start, count);
            pointCount -= count;
        }
    }
}
