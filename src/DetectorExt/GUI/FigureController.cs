using System;
using System.Collections.Generic;
using System.Linq;
using DRAREREX.Misc;
using Figures;
using Figures.GUI;

namespace DetectorExt.GUI
{
    /// <summary>
    /// Maps each value of T, an enum or an int, to at most one figure on the video control; a
    /// figure's Id carries the value so saved figures can be matched back to their zone.
    /// </summary>
    internal class FigureController<T> where T : struct
    {
        private AreaVideoControl _areaControl;

        private Dictionary<T, ICell> _cells;

        public event EventHandler<NeedFigureArgs> OnNeedFigure;

        /// <summary>
        /// Raised after a cell's x removed its figure.
        /// </summary>
        public event EventHandler<ContainingEventArgs<T>> OnRemoveFigure;

        private Dictionary<T, IFigure> _figures = new Dictionary<T, IFigure>();

        public FigureController(Dictionary<T, ICell> cells, AreaVideoControl areaControl)
        {
            // The generic constraint only guarantees a struct, so the enum or int requirement is
            // enforced at run time.
            if (!typeof(T).IsEnum && typeof(T) != typeof(int))
                throw new ArgumentException();

            _cells = ParameterHelper.CheckNull(cells);
            _areaControl = ParameterHelper.CheckNull(areaControl);

            _areaControl.Figures.OnNeedFigure += onNeedFigure;
            foreach (var cell in _cells.Values)
                register(cell);
        }

        private void register(ICell cell)
        {
            cell.OnSelectionChanged += onSelectionChanged;
            cell.OnDisabled += onDisabled;
        }

        public class NeedFigureArgs : EventArgs
        {
            public NeedFigureArgs(T figureType, ICell cell)
            {
                FigureType = figureType;
                Cell = cell;
            }

            public IFigure Figure { get; set; }
            public T FigureType { get; set; }

            /// <summary>
            /// The selected cell, or null; a handler that sets one with a new FigureType adds a
            /// zone.
            /// </summary>
            public ICell Cell { get; set; }
        }

        public void Setup(IFigure[] figures)
        {
            _areaControl.Figures.Clear();
            _figures.Clear();
            if (figures != null)
            {
                foreach (var figure in figures)
                {
                    T type;
                    // Figures whose Id does not parse as a value of T are skipped, so they never
                    // reach the control or the map.
                    if (tryParse(figure.Id, out type))
                    {
                        _figures[type] = figure;
                        _areaControl.Figures.Add(figure);
                    }
                }
                // Everything is selected only when a figure array was given; a null array leaves
                // the control empty.
                _areaControl.Figures.SelectAll(true);
            }
        }

        public IFigure[] Figures
        {
            get
            {
                var figures = new List<IFigure>();
                foreach (var type in _figures.Keys)
                {
                    var figure = _figures[type];
                    // The Id is rewritten from the key, so figures returned here always parse back
                    // to the same type in Setup.
                    figure.Id = type.ToString();
                    figures.Add(figure);
                }
                return figures.ToArray();
            }
        }

        private static bool tryParse(string id, out T type)
        {
            int number;
            type = default(T);
            if (typeof(T) != typeof(int))
                return Enum.TryParse(id, out type);
            if (!int.TryParse(id, out number))
                return false;
            type = (T)(object)number;
            return true;
        }

        /// <summary>
        /// Moves the cell and figure of from to to; where from has none, to's is removed.
        /// </summary>
        public void ChangeFigureType(T from, T to)
        {
            move(_cells, from, to);
            move(_figures, from, to);
        }

        private static void move<TValue>(Dictionary<T, TValue> map, T from, T to)
        {
            TValue value;
            if (map.TryGetValue(from, out value))
                map[to] = value;
            else
                map.Remove(to);
            map.Remove(from);
        }

        /// <summary>
        /// Rewrites each figure's Id from its key and repaints.
        /// </summary>
        public void UpdateFigures()
        {
            foreach (var type in _figures.Keys)
                _figures[type].Id = type.ToString();
            _areaControl.Invalidate(true);
        }

        public T GetFigureType(IFigure figure)
        {
            return _figures.Keys.SingleOrDefault(type => _figures[type] == figure);
        }

        public IFigure this[T type]
        {
            get
            {
                IFigure figure;
                _figures.TryGetValue(type, out figure);
                return figure;
            }
        }

        #region Events Handlers

        private T selectedType
        {
            get
            {
                // With no cell selected this yields default(T); SingleOrDefault throws if more
                // than one cell is selected.
                return _cells.Keys.SingleOrDefault(type => _cells[type].IsSelected);
            }
        }

        // Запрос на создание фигуры
        private void onNeedFigure(object sender, NeedFigureEventArgs e)
        {
            var selectedType = this.selectedType;

            // Guards against default(T) standing for "nothing selected" when that value has no
            // cell: then the handler may add a zone with a cell of its own.
            if (!_cells.Keys.Contains(selectedType))
            {
                var newArgs = new NeedFigureArgs(selectedType, null);
                CSU.Call(this, OnNeedFigure, newArgs);
                if (newArgs.Figure != null && newArgs.Cell != null)
                {
                    _cells[newArgs.FigureType] = newArgs.Cell;
                    register(newArgs.Cell);
                    _figures[newArgs.FigureType] = newArgs.Figure;
                    e.Figure = newArgs.Figure;
                }
            }
            else
            {
                IFigure figure;
                // Any existing figure for the zone is removed first, keeping one figure per zone
                // even if the handler supplies none.
                if (_figures.TryGetValue(selectedType, out figure))
                {
                    _areaControl.Figures.Remove(figure);
                    _figures.Remove(selectedType);
                }

                var args = new NeedFigureArgs(selectedType, _cells[selectedType]);
                CSU.Call(this, OnNeedFigure, args);

                if (args.Figure != null)
                {
                    _figures[selectedType] = args.Figure;
                    e.Figure = args.Figure;
                }
            }
        }

        private void onSelectionChanged(object sender, EventArgs e)
        {
            var cell = sender as ICell;
            // Selecting one cell deselects all others and mirrors that selection onto their
            // figures.
            if(cell.IsSelected)
            {
                foreach (T type in _cells.Keys)
                {
                    var selected = _cells[type] == cell;

                    _cells[type].IsSelected = selected;
                    IFigure figure;
                    if (_figures.TryGetValue(type, out figure))
                        _areaControl.Figures.Select(figure, selected);
                }
                return;
            }

            // When no cell remains selected, all figures are shown as selected.
            if (!_cells.Keys.Contains(selectedType))
                _areaControl.Figures.SelectAll(true);
        }

        private void onDisabled(object sender, EventArgs e)
        {
            // фигуру отключили, удаляем соответствующую ей зону
            var type = _cells.Keys.SingleOrDefault(t => _cells[t] == sender);
            IFigure figure;
            if(_figures.TryGetValue(type, out figure))
            {
                _figures.Remove(type);
                _areaControl.Figures.Remove(figure);
                _areaControl.Invalidate(true);
                CSU.Call(this, OnRemoveFigure, new ContainingEventArgs<T>(type));
            }
        }

        #endregion Events Handlers
    }
}
