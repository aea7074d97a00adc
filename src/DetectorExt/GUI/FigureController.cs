using System;
using System.Collections.Generic;
using System.Linq;
using DRAREREX.Misc;
using Figures;
using Figures.GUI;

namespace DetectorExt.GUI
{
    /// <summary>
    /// Maps each value of the enum T to at most one figure on the video control; a figure's Id
    /// carries the enum name so saved figures can be matched back to their zone.
    /// </summary>
    internal class FigureController<T> where T : struct
    {
        private AreaVideoControl _areaControl;

        private Dictionary<T, FigureCell> _cells;

        public event EventHandler<NeedFigureArgs> OnNeedFigure;

        private Dictionary<T, IFigure> _figures = new Dictionary<T, IFigure>();

        public FigureController(Dictionary<T, FigureCell> cells, AreaVideoControl areaControl)
        {
            // The generic constraint only guarantees a struct, so the enum requirement is enforced
            // at run time.
            if (!typeof(T).IsEnum)
                throw new ArgumentException();

            _cells = ParameterHelper.CheckNull(cells);
            _areaControl = ParameterHelper.CheckNull(areaControl);

            _areaControl.Figures.OnNeedFigure += onNeedFigure;
            foreach (var cell in _cells.Values)
            {
                cell.OnSelectionChanged += onSelectionChanged;
                cell.OnDisabled += onDisabled;
            }
        }

        public class NeedFigureArgs : EventArgs
        {
            public NeedFigureArgs(T figureType)
            {
                FigureType = figureType;
            }

            public IFigure Figure { get; set; }
            public T FigureType { get; private set; }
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
                    if (Enum.TryParse(figure.Id, out type))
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
            // cell.
            if (_cells.Keys.Contains(selectedType))
            {
                IFigure figure;
                // Any existing figure for the zone is removed first, keeping one figure per zone
                // even if the handler supplies none.
                if (_figures.TryGetValue(selectedType, out figure))
                {
                    _areaControl.Figures.Remove(figure);
                    _figures.Remove(selectedType);
                }

                var args = new NeedFigureArgs(selectedType);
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
            var cell = sender as FigureCell;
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
            }
        }

        #endregion Events Handlers
    }
}
