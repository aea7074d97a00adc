/*
 * Opens the helmet detector setup and round-trips its settings through HelmetForm. The area
 * figures and camera go through Setup, then the config file path, no-helmet ratio, the two
 * detection flags, learning rate, history, threshold, median blur rate, minimum area and the two
 * prediction values are loaded from the message. After OK, each value is written back under the
 * key it came from, along with the figures; on cancel nothing is written.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    class HelmetPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new HelmetForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            form.ConfigFile = Message.GetParam(Constants.CONFIG_FILE);
            // The decimal properties take the double by explicit cast, and a NaN or out-of-range
            // double makes that cast throw OverflowException, so the dialog never opens.
            form.MinNoHelmetRatio = (decimal)Message.GetParamAsDouble(Constants.MIN_NO_HELMET_RATIO);
            form.IsShDetection = Message.GetParamAsBool(Constants.IS_SH_DETECTION);
            form.IsResizeFrame = Message.GetParamAsBool(Constants.IS_RESIZE_FRAME);
            form.LearningRate = (decimal)Message.GetParamAsDouble(Constants.LEARNING_RATE);
            form.History = Message.GetParamAsInt32(Constants.HISTORY);
            form.Threshold = Message.GetParamAsInt32(Constants.THRESHOLD);
            form.MedianBlurRate = Message.GetParamAsInt32(Constants.MEDIAN_BLUR_RATE);
            form.MinArea = Message.GetParamAsInt32(Constants.MIN_AREA);
            form.PredictionLearningRate = (decimal)Message.GetParamAsDouble(Constants.PREDICTION_LEARNING_RATE);
            form.PredictionIterations = Message.GetParamAsInt32(Constants.PREDICTION_ITERATIONS);

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                Message.SetParam(Constants.CONFIG_FILE, form.ConfigFile);
                // Decimals are cast back to double for storage, so a value survives the round
                // trip, for example a ratio of 0.5 becomes 0.5m and then 0.5 again.
                Message.SetParam(Constants.MIN_NO_HELMET_RATIO, (double)form.MinNoHelmetRatio);
                Message.SetParam(Constants.IS_SH_DETECTION, form.IsShDetection);
                Message.SetParam(Constants.IS_RESIZE_FRAME, form.IsResizeFrame);
                Message.SetParam(Constants.LEARNING_RATE, (double)form.LearningRate);
                Message.SetParam(Constants.HISTORY, form.History);
                Message.SetParam(Constants.THRESHOLD, form.Threshold);
                Message.SetParam(Constants.MEDIAN_BLUR_RATE, form.MedianBlurRate);
                Message.SetParam(Constants.MIN_AREA, form.MinArea);
                Message.SetParam(Constants.PREDICTION_LEARNING_RATE, (double)form.PredictionLearningRate);
                Message.SetParam(Constants.PREDICTION_ITERATIONS, form.PredictionIterations);
            }
            form.Dispose();
        }
    }
}
