/*
 * Parameter key strings shared by the detector plugins. Each plugin passes them to the Message
 * getters to load a setting into its form before the dialog opens, and to SetParam to store the
 * value again after OK.
 */
namespace DetectorExt 
{
    public static class Constants
    {
        public const string HUMAN_SIZE = "human_size";
        public const string SENSIVITY = "sensivity";
        public const string REPORT_FREQUENCY = "report_frequency";
        /// <summary>
        /// The key text differs from the constant name, and only the string is what gets read and
        /// written, so renaming the constant is harmless but editing the string changes the
        /// parameter used.
        /// </summary>
        public const string USE_INTERLACED_FRAME = "use_half_cadr";
        public const string DIRECTION = "direction";
        public const string STOP_DURATION = "stop_duration";
        public const string LIGHT_COUNT = "light_count";
        public const string MEN_IN_CROWD = "men_in_crowd";
        public const string CONFIG_FILE = "config_file";
        /// <summary>
        /// The camelCase keys from here down are the settings that HelmetPlugin loads and saves.
        /// </summary>
        public const string MIN_NO_HELMET_RATIO = "minNoHelmetRatio";
        public const string IS_SH_DETECTION = "shDetection";
        public const string IS_RESIZE_FRAME = "resizeFrame";
        public const string LEARNING_RATE = "learningRate";
        public const string HISTORY = "history";
        public const string THRESHOLD = "varThreshold";
        public const string MEDIAN_BLUR_RATE = "medianBlurRate";
        public const string MIN_AREA = "minArea";
        public const string PREDICTION_LEARNING_RATE = "predictionLearningRate";
        public const string PREDICTION_ITERATIONS = "predictionIterations";
    }
}
