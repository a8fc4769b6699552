/*
 * Holds the width state of one spacer beside a grid column: its actual and starting width, whether
 * it is a star spacer, which side it sits on and which column owns it. Each instance also takes a
 * unique id from a counter shared by all spacers.
 */
using Windows.Foundation;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridColumnSpacer
	{
        /// <summary>
        /// Shared across all instances and never reset: the first spacer gets id 0, the next 1, and
        /// so on.
        /// </summary>
        private static long _currentId = 0;
        private double _actualWidth;
        private double _startWidth;
        private long _uniqueId;
        private bool _isStar;
        private long _owningColumnId;
        private bool _isShrinking;
        private bool _isRight;

        public GridColumnSpacer()
        {
            // The id is read before the counter is incremented, which is why numbering starts at
            // 0.
            _uniqueId = _currentId;
            _currentId++;
        }

        public double ActualWidth
        {
            get { return _actualWidth; }
            set { _actualWidth = value; }
        }

        public double StartWidth
        {
            get { return _startWidth; }
            set { _startWidth = value; }
        }

        public long UniqueId
        {
            get { return _uniqueId; }
        }

        public bool IsStar
        {
            get { return _isStar; }
            set { _isStar = value; }
        }

        public long OwningColumnId
        {
            get { return _owningColumnId; }
            set { _owningColumnId = value; }
        }

        public bool IsShrinking
        {
            get { return _isShrinking; }
            set { _isShrinking = value; }
        }

        public bool IsRight
        {
            get { return _isRight; }
            set { _isRight = value; }
        }
	}
}
