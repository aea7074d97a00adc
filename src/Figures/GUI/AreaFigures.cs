using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAREREX.Misc;
using Figures.Implementation;

namespace Figures.GUI
{
    /// <summary>
    /// The figures on an AreaVideoControl and which of them are selected; a change repaints the
    /// control.
    /// </summary>
    public class AreaFigures
    {
        private readonly Control _owner;
        private readonly List<IFigure> _figures = new List<IFigure>();
        private readonly HashSet<IFigure> _selected = new HashSet<IFigure>();
        private bool _ignoreUnselectedFigures;

        internal AreaFigures(Control owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Asked for a new figure when the operator presses where no figure can be edited.
        /// </summary>
        public event EventHandler<NeedFigureEventArgs> OnNeedFigure;

        /// <summary>
        /// Raised with the figure as sender before a key vertex is moved to the point that the
        /// handlers leave.
        /// </summary>
        public event EventHandler<CorrectPointArgs> OnCorrectPoint;

        /// <summary>
        /// Figures that are not selected are neither drawn nor editable.
        /// </summary>
        public bool IgnoreUnselectedFigures
        {
            get { return _ignoreUnselectedFigures; }
            set
            {
                _ignoreUnselectedFigures = value;
                _owner.Invalidate();
            }
        }

        public void Clear()
        {
            _figures.Clear();
            _selected.Clear();
            _owner.Invalidate();
        }

        public void Add(IFigure figure)
        {
            _figures.Add(figure);
            _owner.Invalidate();
        }

        public void Remove(IFigure figure)
        {
            _figures.Remove(figure);
            _selected.Remove(figure);
            _owner.Invalidate();
        }

        public void Select(IFigure figure, bool selected)
        {
            if (selected)
                _selected.Add(figure);
            else
                _selected.Remove(figure);
            _owner.Invalidate();
        }

        public void SelectAll(bool selected)
        {
            _selected.Clear();
            if (selected)
                _selected.UnionWith(_figures);
            _owner.Invalidate();
        }

        internal bool IsSelected(IFigure figure)
        {
            return _selected.Contains(figure);
        }

        /// <summary>
        /// The figures that are drawn and may be edited, in drawing order.
        /// </summary>
        internal List<IFigure> Visible
        {
            get { return _figures.FindAll(figure => !IgnoreUnselectedFigures || IsSelected(figure)); }
        }

        internal IFigure NeedFigure()
        {
            var args = new NeedFigureEventArgs();
            CSU.Call(this, OnNeedFigure, args);
            return args.Figure;
        }

        internal Vertex CorrectPoint(AbstractFigure figure, int keyIndex, Vertex point)
        {
            var args = new CorrectPointArgs(point, figure.GetCorrectionInfo(keyIndex));
            CSU.Call(figure, OnCorrectPoint, args);
            return args.Point;
        }
    }

    public class NeedFigureEventArgs : EventArgs
    {
        /// <summary>
        /// The new figure, which a handler sets; none is added while it stays null.
        /// </summary>
        public IFigure Figure { get; set; }
    }
}
