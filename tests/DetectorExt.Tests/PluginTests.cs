/*
 * Drives each detector plug-in's setup dialog the way the host calls it. Save gets a plug-in, a
 * parameter string and an action on the opened form. The action plays the operator: it draws with
 * synthetic mouse events, presses buttons and sets form properties. The string returned after the
 * dialog closes is then taken apart with Zones and Param to check the saved figures and settings.
 * Coordinates are fractions of the frame, and values that went through mouse clicks are compared
 * within PIXEL. The closing theory checks, for every plug-in, that Cancel returns the input
 * unchanged and that a saved string saves again identically.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DetectorExt.GUI;
using Figures;
using Figures.GUI;
using Figures.Implementation;
using Figures.Plugin;
using Xunit;
using static DetectorExt.Tests.Dialogs;

namespace DetectorExt.Tests
{
    /// <summary>
    /// Each plug-in as the host calls it: its dialog opens on the parameters, the operator draws
    /// and changes, OK writes it all back.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Tolerance in frame fractions for points that were turned into client pixels by the mouse
        /// helpers and read back.
        /// </summary>
        private const double PIXEL = 0.01;
        /// <summary>
        /// A triangle territory and a 0.1 by 0.2 human rectangle, reused as preloaded zones in
        /// several tests and samples.
        /// </summary>
        private static readonly string TERRITORY = Zone("TERRITORY", "PolyLineFigure", 0.1, 0.1, 0.9, 0.1, 0.5, 0.9);
        private static readonly string HUMAN = Zone("HUMAN", "RectangleFigure", 0.4, 0.4, 0.5, 0.6);

        /// <summary>
        /// Three clicks and a fourth on the first point.
        /// </summary>
        private static void drawTerritory(AreaVideoControl video)
        {
            // The fourth click, back on the first point, ends the polyline without adding a
            // vertex. The saved territory has three key vertices.
            Mouse.Click(video, new Vertex(0.1, 0.1), new Vertex(0.8, 0.2), new Vertex(0.5, 0.9), new Vertex(0.1, 0.1));
        }

        /// <summary>
        /// A rectangle of 0.2 by 0.4 of the frame.
        /// </summary>
        private static void drawRectangle(AreaVideoControl video)
        {
            // Press at (0.2, 0.3) and release at (0.4, 0.7) give a 0.2 by 0.4 rectangle. The
            // middle point only exercises the move handling.
            Mouse.Drag(video, new Vertex(0.2, 0.3), new Vertex(0.3, 0.5), new Vertex(0.4, 0.7));
        }

        private static double number(string saved, string key)
        {
            // Saved numbers use a dot as the decimal mark, so parsing must not depend on the
            // current culture.
            return double.Parse(Param(saved, key), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void OccupancyCounterSavesItsZonesAndSettings()
        {
            // The territory comes preloaded from the parameters. The human is drawn in its own
            // cell. Sensitivity and the interlaced flag change, and report_frequency is left
            // alone.
            var saved = Save<MainForm>(new OccupancyCounterPlugin(),
                "OCCUPANCY|1|SETUP|" + CAMERA + ",sensivity<0.25>,report_frequency<60>,use_half_cadr<0>," + Area(TERRITORY),
                form =>
                {
                    drawRectangle(Video(form));
                    // Dragging on the main view here must leave exactly one visible figure.
                    Assert.Single(Video(form).Figures.Visible);
                    Draw(form, "_humanCell", drawRectangle);
                    form.Sensivity = 0.5;
                    form.UseInterlacedFrame = true;
                });

            var zones = Zones(saved);
            // Zones come back in this order, territory first, with ids taken from the zone names.
            Assert.Equal(new[] { "TERRITORY", "HUMAN" }, zones.Keys);
            var human = (RectangleFigure)zones["HUMAN"];
            FigureTests.AssertNear(new Vertex(0.2, 0.3), human.Min, PIXEL);
            FigureTests.AssertNear(new Vertex(0.4, 0.7), human.Max, PIXEL);
            // 0.2 × 0.4 = 0.08, the drawn human's share of the frame, matched to two decimals.
            Assert.Equal(0.08, number(saved, "human_size"), 2);
            Assert.Equal("0.5", Param(saved, "sensivity"));
            Assert.Equal("60", Param(saved, "report_frequency"));
            Assert.Equal("1", Param(saved, "use_half_cadr"));
        }

        [Fact]
        public void PeopleCounterSavesItsSwappedSectorsAndInterlacedFrame()
        {
            var saved = Save<PeopleCounterForm>(new PeopleCounterPlugin(), "PEOPLE|1|SETUP|" + CAMERA + ",use_half_cadr<0>",
                form =>
                {
                    // The territory is 0.8 wide and 0.4 tall, so its sectors split along x at 0.5.
                    Draw(form, "_territoryCell", video => Mouse.Drag(video, new Vertex(0.1, 0.2), new Vertex(0.9, 0.6)));
                    Find<Button>(form, "btnSwapSectors").PerformClick();
                    form.UseInterlacedFrame = true;
                });

            var territory = (SectoredRectangleFigure)Zones(saved)["TERRITORY"];
            // After the swap, the first key vertex is the opposite corner, (0.9, 0.6), and sector
            // 0 is the right half centred at (0.7, 0.4).
            FigureTests.AssertNear(new Vertex(0.9, 0.6), territory.KeyVertices[0], PIXEL);
            FigureTests.AssertNear(new Vertex(0.7, 0.4), territory.GetSectorCenter(0), PIXEL);
            Assert.Equal("1", Param(saved, "use_half_cadr"));
            // No human is drawn in this test, and human_size is still saved, as 0.2.
            Assert.Equal("0.2", Param(saved, "human_size"));
        }

        [Fact]
        public void PeopleCounterKeepsTheHumanWithinItsSizeLimitsWhileDragged()
        {
            Save<PeopleCounterForm>(new PeopleCounterPlugin(), "PEOPLE|1|SETUP|" + CAMERA, form =>
            {
                var video = Video(form);
                var image = video.OriginalImageSize;
                Func<double> humanSize = () =>
                {
                    var human = (RectangleFigure)video.Figures.Visible.Single();
                    var size = human.Max - human.Min;
                    // The side of a square with the rectangle's area in pixels, as a fraction of
                    // the image width. This compares figures of different shapes on one scale.
                    return Math.Sqrt(size.X * size.Y * image.Width * image.Height) / image.Width;
                };

                // A 0.02 by 0.01 drag is far too small, so it is grown to the lower limit.
                Draw(form, "_humanCell", v => Mouse.Drag(v, new Vertex(0.1, 0.1), new Vertex(0.12, 0.11)));
                // The lower limit is the larger of 0.1 of the width and 60 pixels. For a
                // 640-pixel-wide image, 60/640 is about 0.094, so 0.1 applies.
                Assert.Equal(Math.Max(0.1, 60.0 / image.Width), humanSize(), 6);

                var corner = ((RectangleFigure)video.Figures.Visible.Single()).Max;
                // Dragging the far corner out to (1, 1) would cover three quarters of the frame,
                // but the size stops at the upper limit of 0.5.
                Mouse.Drag(video, corner, new Vertex(0.5, 0.5), new Vertex(1, 1));
                Assert.Equal(0.5, humanSize(), 6);
            });
        }

        [Fact]
        public void CrowdCounterSavesItsTerritoryAndSettings()
        {
            var saved = Save<CrowdCounterForm>(new CrowdCounterPlugin(),
                "CROWD|1|SETUP|" + CAMERA + ",sensivity<0.25>,direction<0>,men_in_crowd<4>", form =>
                {
                    Draw(form, "_territoryCell", drawTerritory);
                    form.Direction = true;
                    form.MenInCrowd = 9;
                });

            // Three vertices saved from four clicks. Sensitivity, untouched, keeps its 0.25.
            // human_size is saved as 0.04 with no human drawn.
            Assert.Equal(3, Zones(saved)["TERRITORY"].KeyVertices.Count);
            Assert.Equal("0.25", Param(saved, "sensivity"));
            Assert.Equal("1", Param(saved, "direction"));
            Assert.Equal("9", Param(saved, "men_in_crowd"));
            Assert.Equal("0.04", Param(saved, "human_size"));
        }

        [Fact]
        public void LampDetectorAddsANumberedLampForEachRectangleWithinItsSizeLimits()
        {
            // Captured inside the dialog so lamp sizes can be turned into pixels after it has
            // closed.
            var image = Size.Empty;
            var saved = Save<GlowForm>(new GlowPlugin(), "GLOW|1|SETUP|" + CAMERA + ",light_count<85>", form =>
            {
                var video = Video(form);
                image = video.OriginalImageSize;
                // The first drag is 0.01 of the frame, too small, and the second is 0.69, too
                // large. The saved lamps show they end up 15 and 200 pixels a side.
                Mouse.Drag(video, new Vertex(0.1, 0.1), new Vertex(0.11, 0.11));
                Mouse.Drag(video, new Vertex(0.3, 0.3), new Vertex(0.99, 0.99));
                form.LightCount = 50;
            });

            var lamps = Zones(saved);
            // Lamp ids are numbers counted from 1 in the order the rectangles were drawn.
            Assert.Equal(new[] { "1", "2" }, lamps.Keys);
            var pixels = new Vertex(image.Width, image.Height);
            Func<string, Vertex> lampSize = id =>
            {
                var size = ((RectangleFigure)lamps[id]).Max - ((RectangleFigure)lamps[id]).Min;
                return new Vertex(size.X * pixels.X, size.Y * pixels.Y);
            };
            FigureTests.AssertNear(new Vertex(15, 15), lampSize("1"), 1e-6);
            FigureTests.AssertNear(new Vertex(200, 200), lampSize("2"), 1e-6);
            Assert.Equal("50", Param(saved, "light_count"));
        }

        [Fact]
        public void RemovingLampTwoOfThreeRenumbersTheRest()
        {
            var saved = Save<GlowForm>(new GlowPlugin(), "GLOW|1|SETUP|" + CAMERA + "," + Area(
                Zone("1", "RectangleFigure", 0.1, 0.1, 0.2, 0.2), Zone("2", "RectangleFigure", 0.3, 0.3, 0.4, 0.4),
                Zone("3", "RectangleFigure", 0.5, 0.5, 0.6, 0.6)), form =>
                {
                    var lamps = Find<Panel>(form, "_lampsPanel");
                    // The lamp cells are found by caption in the panel that lists them, and lamp
                    // 2's cell is disabled.
                    var second = lamps.Controls.OfType<FigureCell>().Single(cell => cell.Caption == "2");
                    Find<Button>(second, "BtnDisable").PerformClick();
                    // After removal, the former lamp 3 is captioned 2. The captions are sorted, so
                    // the cells' order in the panel does not matter.
                    Assert.Equal(new[] { "1", "2" }, lamps.Controls.OfType<FigureCell>().Select(cell => cell.Caption).OrderBy(c => c));
                });

            var savedLamps = Zones(saved);
            Assert.Equal(new[] { "1", "2" }, savedLamps.Keys.OrderBy(id => id));
            // Lamp 2 is now the old lamp 3, which starts at (0.5, 0.5).
            FigureTests.AssertNear(new Vertex(0.5, 0.5), savedLamps["2"].KeyVertices[0]);
        }

        [Fact]
        public void HelmetDetectorSavesItsElevenSettingsAndHandsItsZonesBack()
        {
            var zone = Zone("ZONE", "LineFigure", 0.1, 0.2, 0.3, 0.4);
            // All eleven settings are supplied and only three are changed, so the other eight must
            // be written back exactly as read.
            var saved = Save<HelmetForm>(new HelmetPlugin(), "HELMET|1|SETUP|" + CAMERA + ",config_file<a.xml>," +
                "minNoHelmetRatio<0.3>,shDetection<1>,resizeFrame<0>,learningRate<0.05>,history<300>,varThreshold<20>," +
                "medianBlurRate<5>,minArea<1000>,predictionLearningRate<0.001>,predictionIterations<50>," + Area(zone), form =>
                {
                    form.ConfigFile = "b.xml";
                    form.MinArea = 500;
                    form.IsResizeFrame = true;
                });

            var expected = "config_file<b.xml>,minNoHelmetRatio<0.3>,shDetection<1>,resizeFrame<1>,learningRate<0.05>," +
                "history<300>,varThreshold<20>,medianBlurRate<5>,minArea<500>,predictionLearningRate<0.001>,predictionIterations<50>";
            // Each name<value> pair of the expected list is pulled out and looked up in the saved
            // string.
            foreach (Match setting in Regex.Matches(expected, @"(\w+)<([^>]*)>"))
                Assert.Equal(setting.Groups[2].Value, Param(saved, setting.Groups[1].Value));
            // A zone the form never touched comes back with its second vertex (0.3, 0.4).
            Assert.Equal(new Vertex(0.3, 0.4), Zones(saved)["ZONE"].KeyVertices[1]);
        }

        [Fact]
        public void StoppedCarSavesItsTrapeziumOfFourClicksAndSettings()
        {
            var saved = Save<StoppedCarForm>(new StoppedCarPlugin(),
                "STOPPED_CAR_DETECTOR|2|SETUP|" + CAMERA + ",direction<0>,stop_duration<60>", form =>
                {
                    // Four clicks place the trapezium directly on the main view, with no cell
                    // chosen.
                    Mouse.Click(Video(form), new Vertex(0.3, 0.1), new Vertex(0.5, 0.1), new Vertex(0.9, 0.9), new Vertex(0.1, 0.9));
                    form.Direction = 1;
                    form.StopDuration = 300;
                });

            var area = (TrapeziumFigure)Zones(saved)["AREA"];
            Assert.Equal(4, area.KeyVertices.Count);
            // The axis starts at the midpoint of the first two clicks, (0.3, 0.1) and (0.5, 0.1).
            FigureTests.AssertNear(new Vertex(0.4, 0.1), area.SecondaryContour[0], PIXEL);
            Assert.Equal("1", Param(saved, "direction"));
            Assert.Equal("300", Param(saved, "stop_duration"));
        }

        [Fact]
        public void TheExecutableOpensTheStoppedCarDialogOnItsSampleParameters()
        {
            int result = -1;
            BasePluginForm shown = null;
            // Main runs the executable path on its own sample parameters. The callback records
            // which form appeared, and the dialog is closed with Cancel.
            Run(() => result = StoppedCarPlugin.Main(), form => shown = form, "btnCancel");

            // The plug-in's Main must be the assembly's entry point, and it returns 0 after a
            // cancelled dialog.
            Assert.Equal(typeof(StoppedCarPlugin).GetMethod("Main"), typeof(StoppedCarPlugin).Assembly.EntryPoint);
            Assert.IsType<StoppedCarForm>(shown);
            Assert.Equal(0, result);
        }

        [Fact]
        public void TrafficLightsDrawEachLightInItsColourAndSaveTheSettings()
        {
            var saved = Save<TrafficLightsForm>(new TrafficLightsPlugin(),
                "TRAFFIC|1|SETUP|" + CAMERA + ",use_half_cadr<0>,sensivity<40>,report_frequency<5>", form =>
                {
                    Draw(form, "_trafficLightsCellRed", drawRectangle);
                    var corner = Mouse.At(Video(form), new Vertex(0.2, 0.3));
                    // The drawn rectangle's first corner is painted in the red light's colour,
                    // compared as ARGB.
                    Assert.Equal(Color.Red.ToArgb(), Paint(Video(form)).GetPixel(corner.X, corner.Y).ToArgb());
                    form.Sensivity = 100;
                    form.UseInterlacedFrame = true;
                });

            Assert.IsType<RectangleFigure>(Zones(saved)["RED"]);
            Assert.Equal("1", Param(saved, "use_half_cadr"));
            Assert.Equal("100", Param(saved, "sensivity"));
            Assert.Equal("5", Param(saved, "report_frequency"));
        }

        /// <summary>
        /// For plug-ins whose only figure is a territory polyline: draws one and checks that it is
        /// saved with three vertices.
        /// </summary>
        private static void assertTerritorySaved<TForm>(BasePlugin plugin) where TForm : BasePluginForm
        {
            var saved = Save<TForm>(plugin, "DETECTOR|1|SETUP|" + CAMERA, form => Draw(form, "_territoryCell", drawTerritory));

            var territory = Zones(saved)["TERRITORY"];
            Assert.IsType<PolyLineFigure>(territory);
            Assert.Equal(3, territory.KeyVertices.Count);
        }

        [Fact]
        public void TrainDefectDetectorSavesItsTerritory()
        {
            assertTerritorySaved<TrainForm>(new TrainPlugin());
        }

        [Fact]
        public void BarcodeDetectorSavesItsTerritory()
        {
            assertTerritorySaved<BarcodeForm>(new BarcodePlugin());
        }

        [Fact]
        public void HeatZoneSavesItsHumanAndSettings()
        {
            var saved = Save<HeatZoneForm>(new HeatZonePlugin(), "HEAT|1|SETUP|" + CAMERA + ",sensivity<0.25>", form =>
            {
                Draw(form, "_humanCell", drawRectangle);
                form.Sensivity = 0.7;
            });

            Assert.IsType<RectangleFigure>(Zones(saved)["HUMAN"]);
            Assert.Equal("0.7", Param(saved, "sensivity"));
            Assert.Equal(0.08, number(saved, "human_size"), 2);
        }

        /// <summary>
        /// Each sample is a plug-in class name and the settings text that follows the camera. Every
        /// sample ends in an area holding the zones that plug-in reads.
        /// </summary>
        public static IEnumerable<object[]> Samples()
        {
            yield return new object[] { "OccupancyCounterPlugin", ",sensivity<0.25>,report_frequency<60>,use_half_cadr<1>," + Area(TERRITORY, HUMAN) };
            yield return new object[] { "PeopleCounterPlugin", ",use_half_cadr<1>," +
                Area(Zone("TERRITORY", "SectoredRectangleFigure", 0.8, 0.1, 0.2, 0.5), HUMAN) };
            yield return new object[] { "CrowdCounterPlugin", ",sensivity<0.25>,direction<1>,men_in_crowd<7>," + Area(TERRITORY, HUMAN) };
            yield return new object[] { "GlowPlugin", ",light_count<40>," +
                Area(Zone("1", "RectangleFigure", 0.1, 0.1, 0.2, 0.2), Zone("2", "RectangleFigure", 0.3, 0.3, 0.4, 0.4)) };
            yield return new object[] { "HelmetPlugin", ",config_file<a.xml>,history<300>," + Area(Zone("ZONE", "LineFigure", 0, 0, 1, 1)) };
            yield return new object[] { "StoppedCarPlugin", ",direction<-1>,stop_duration<90>," +
                Area(Zone("AREA", "TrapeziumFigure", 0.3, 0.1, 0.5, 0.1, 0.9, 0.9, 0.1, 0.9)) };
            yield return new object[] { "TrafficLightsPlugin", ",use_half_cadr<1>,sensivity<100>,report_frequency<5>," +
                Area(Zone("RED", "RectangleFigure", 0.1, 0.1, 0.2, 0.2), Zone("GREEN_LEFT", "RectangleFigure", 0.3, 0.3, 0.4, 0.4)) };
            yield return new object[] { "TrainPlugin", "," + Area(TERRITORY) };
            yield return new object[] { "BarcodePlugin", "," + Area(TERRITORY) };
            yield return new object[] { "HeatZonePlugin", ",sensivity<0.7>," + Area(TERRITORY, HUMAN) };
        }

        [Theory]
        [MemberData(nameof(Samples))]
        public void CancelKeepsTheStringAndASavedStringOpensAgainAsItWasSaved(string plugin, string settings)
        {
            var parameters = "DETECTOR|1|SETUP|" + CAMERA + settings;
            // Plug-in classes are looked up by name in the same assembly as StoppedCarPlugin,
            // under the DetectorExt namespace.
            var type = typeof(StoppedCarPlugin).Assembly.GetType("DetectorExt." + plugin);
            Func<BasePlugin> create = () => (BasePlugin)Activator.CreateInstance(type);

            // Even after a drag on the view, Cancel must return the exact input string.
            Assert.Equal(parameters, Save<BasePluginForm>(create(), parameters,
                form => Mouse.Drag(Video(form), new Vertex(0.6, 0.6), new Vertex(0.7, 0.7)), "btnCancel"));

            // OK without changes must keep every zone id and every setting value.
            var saved = Save<BasePluginForm>(create(), parameters, form => { });
            Assert.Equal(Zones(parameters).Keys, Zones(saved).Keys);
            // Only the text before area< is scanned, so name<value> pairs inside the area's data
            // are not taken for settings. Every sample has an area, so IndexOf finds it.
            foreach (Match setting in Regex.Matches(settings.Substring(0, settings.IndexOf("area<")), @"(\w+)<([^>]*)>"))
                Assert.Equal(setting.Groups[2].Value, Param(saved, setting.Groups[1].Value));
            // Saving a saved string again must give it back unchanged, so repeated open-and-OK
            // cycles do not drift.
            Assert.Equal(saved, Save<BasePluginForm>(create(), saved, form => { }));
        }
    }
}
