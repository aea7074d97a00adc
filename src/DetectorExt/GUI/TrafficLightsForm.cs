using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Figures;
using Figures.GUI;
using Figures.Implementation;
using DRAREREX.LocalizationForm;

namespace DetectorExt.GUI
{
    /// <summary>
    /// GUI для детектора светофоров
    /// </summary>
    public partial class TrafficLightsForm : BasePluginForm
    {
        /// <summary>
        /// Типы фигур по умолчанию
        /// </summary>
        enum ETrafficLights
        {
            /// <summary>
            /// NONE is what GetFigureType returns for a figure tied to no cell, so it has no cell
            /// in _cells and onDrawFigure leaves such figures with their default colours.
            /// </summary>
            NONE,
            /// <summary>
            /// Красный
            /// </summary>
            RED,
            /// <summary>
            /// Желтый
            /// </summary>
            YELLOW,
            /// <summary>
            /// Зеленый
            /// </summary>
            GREEN,
            /// <summary>
            /// можно налево
            /// </summary>
            GREEN_LEFT,
            /// <summary>
            /// можно направо
            /// </summary>
            GREEN_RIGHT,
        }

        /// <summary>
        /// Контроллер фигур
        /// </summary>
        FigureController<ETrafficLights> _controller;
        /// <summary>
        /// Ячейки для работы графикой
        /// </summary>
        Dictionary<ETrafficLights, ICell> _cells;

        /// <summary>
        /// Конструктор
        /// </summary>
        public TrafficLightsForm()
        {
            // Localization runs after InitializeComponent, because the controls it translates must
            // already exist.
            InitializeComponent();
            UILocalizer.Get().Localize(this);

            // объединяем в контрол пары ТипФигуры - Ячейка для работы графикой
            _cells = new Dictionary<ETrafficLights, ICell>
            {
                { ETrafficLights.RED, _trafficLightsCellRed },
                { ETrafficLights.YELLOW, _trafficLightsCellYellow},
                { ETrafficLights.GREEN, _trafficLightsCellGreen },
                { ETrafficLights.GREEN_LEFT, _trafficLightsCellGreenLeft },
                { ETrafficLights.GREEN_RIGHT, _trafficLightsCellGreenRight },
            };

            // Only the five keys of _cells can come back from GetFigureType besides NONE, so
            // onDrawFigure can index _cells without a lookup check.
            _controller = new FigureController<ETrafficLights>(_cells, areaVideoControl);
            // Subscribing before Setup matters: the controller asks for new figures through this
            // event, and without a handler it gets none.
            _controller.OnNeedFigure += onNeedFigure;
            // The draw hook recolours each figure with its cell's colour; figures of every type
            // are rectangles, so colour is what tells them apart on the video.
            areaVideoControl.OnDrawFigure += onDrawFigure;
        }

        /// <summary>
        /// Инициализировать форму
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="camera"></param>
        /// <param name="figures"></param>
        /// <param name="caption"></param>
        public override void Setup(string ip, string camera, IFigure[] figures, string caption)
        {
            base.Setup(ip, camera, figures, caption);
            // The base Setup runs first so the video control is ready before the controller sorts
            // the incoming figures into cells.
            _controller.Setup(figures);
        }

        /// <summary>
        /// Фигуры
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IFigure[] Figures 
        { 
            get 
            { 
                return _controller.Figures; 
            }
        }

        /// <summary>
        /// Использовать чересстрочный кадр
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseInterlacedFrame
        {
            get
            {
                return _checkUseInterlacedFrame.Checked;
            }
            set
            {
                _checkUseInterlacedFrame.Checked = value;
            }
        }

        /// <summary>
        /// Чувствительность
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Sensivity
        {
            get
            {
                // The spin box Maximum is 255 and its increments are whole, so the conversion to
                // int loses nothing.
                return Convert.ToInt32(_numSensivity.Value);
            }
            set
            {
                // SafeAction guards the assignment, since a NumericUpDown throws when a value
                // falls outside Minimum..Maximum, e.g. 300 against the maximum of 255.
                SafeAction(() => _numSensivity.Value = Convert.ToDecimal(value));
            }
        }

        /// <summary>
        /// Частота сообщений
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ReportFrequency 
        {
            get
            {
                return Convert.ToInt32(_numReportFrequency.Value);
            }
            set
            {
                // The int widens to decimal implicitly; values above 3600, the spin box maximum,
                // go through SafeAction like Sensivity.
                SafeAction(() => _numReportFrequency.Value = value);
            }
        }

        /// <summary>
        /// Нужна фигура для данного ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onNeedFigure(object sender, FigureController<ETrafficLights>.NeedFigureArgs e)
        {
            // фигура в этой форме одна для всех типов - прямоугольник
            e.Figure = new RectangleFigure();
        }

        /// <summary>
        /// Нужно нарисовать фигуру
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onDrawFigure(object sender, DrawFigureEventArgs e)
        {
            // получаем ID фигуры
            var figureType = _controller.GetFigureType(e.Figure);
            // фигура не относится ни к одной ячейке - рисуем как есть
            if (figureType == ETrafficLights.NONE)
                return;

            // Every cell in _cells is a TrafficLightsCell, so the cast never yields null for a key
            // other than NONE.
            var cell = _cells[figureType] as TrafficLightsCell;
            // присваиваем фигуре цвет ячейки
            e.Colors = getPenBrush(cell.Color);
        }

        /// <summary>
        /// По цвету кисть и перо
        /// </summary>
        /// <param name="color"></param>
        static PenBrush getPenBrush(Color color)
        {
            // Alpha 128 of 255 fills at about half opacity, so the video stays visible under the
            // zone while the 2 pixel outline keeps full colour.
            return new PenBrush
            {
                Pen = new Pen(color, 2),
                Brush = new SolidBrush(Color.FromArgb(128, color))
            };
        }
    }
}
