/*
 * Checks the figure classes on their own, apart from any dialog. Each test builds figures from
 * flat coordinate lists, then compares corners, sectors, contours and trapezium geometry with
 * values worked out by hand. Some figures are also sent through a message's area parameter and
 * read back, as the plug-ins store them. Make builds the figures, SaveAndLoad does the message
 * round trip, and AssertNear compares vertices within a tolerance. AssertNear is internal because
 * the plug-in tests reuse it with a pixel-sized tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAREREX.Misc;
using Figures;
using Figures.Implementation;
using Figures.Serialization;
using Xunit;

namespace DetectorExt.Tests
{
    public class FigureTests
    {
        /// <summary>
        /// Pairs the numbers into vertices in order, (xy[0], xy[1]), (xy[2], xy[3]) and so on, and
        /// hands them all to Setup at once. Integer division drops an odd trailing number, so five
        /// numbers give two vertices.
        /// </summary>
        private static T Make<T>(params double[] xy) where T : AbstractFigure, new()
        {
            var figure = new T();
            figure.Setup(Enumerable.Range(0, xy.Length / 2).Select(i => new Vertex(xy[2 * i], xy[2 * i + 1])).ToList());
            return figure;
        }

        /// <summary>
        /// Saves the figures into a message's area parameter and loads them back, as the plug-ins
        /// do.
        /// </summary>
        private static IFigure[] SaveAndLoad(params IFigure[] figures)
        {
            var message = new Msg("TEST|1|SETUP|cam<1>");
            message.SetXmlParam("area", FigureFactory.FiguresToData(figures));
            // The message is written to text and parsed into a new Msg before reading, so the
            // figures must survive the string form and not just the in-memory parameter.
            return FigureFactory.FiguresFromData(new Msg(message.ToString()).GetXmlParam<FiguresData>("area"));
        }

        [Fact]
        public void EveryFigureTypeSurvivesSaveAndLoad()
        {
            // One figure of each of the five types, with two, two, two, three and four vertices.
            var figures = new AbstractFigure[]
            {
                Make<RectangleFigure>(0.1, 0.2, 0.3, 0.4), Make<SectoredRectangleFigure>(0.5, 0.5, 0.6, 0.9),
                Make<LineFigure>(0, 0, 1, 1), Make<PolyLineFigure>(0.1, 0.1, 0.9, 0.1, 0.5, 0.8),
                Make<TrapeziumFigure>(0.1, 0.1, 0.4, 0.1, 0.5, 0.9, 0, 0.9),
            };
            for (int i = 0; i < figures.Length; i++)
            {
                figures[i].Id = "zone" + i;
                // The caption holds angle brackets and a comma, the same characters the message
                // string uses around and between its parameters, as in cam<1>.
                figures[i].Caption = "a <b>, c";
            }

            var loaded = SaveAndLoad(figures);

            Assert.Equal(figures.Length, loaded.Length);
            for (int i = 0; i < figures.Length; i++)
            {
                Assert.IsType(figures[i].GetType(), loaded[i]);
                Assert.Equal(figures[i].Id, loaded[i].Id);
                Assert.Equal(figures[i].Caption, loaded[i].Caption);
                // No Guid is set here, so this checks that whatever Guid each figure starts with
                // is carried over unchanged.
                Assert.Equal(figures[i].Guid, loaded[i].Guid);
                Assert.Equal(figures[i].KeyVertices, ((AbstractFigure)loaded[i]).KeyVertices);
            }
        }

        [Fact]
        public void AnUnknownFigureTypeLoadsAsNullBesideTheOthers()
        {
            // Two valid lines are saved, then the first one's type name is replaced by one that no
            // figure class answers to.
            var data = FigureFactory.FiguresToData(new IFigure[] { Make<LineFigure>(0, 0, 1, 1), Make<LineFigure>(0, 1, 1, 0) });
            data.Figures[0].FigureType = "CircleFigure";

            var loaded = FigureFactory.FiguresFromData(data);

            // The unknown entry loads as null in its own slot instead of failing the whole load.
            // The second line still loads at index 1 with its first vertex (0, 1).
            Assert.Null(loaded[0]);
            Assert.Equal(new Vertex(0, 1), ((LineFigure)loaded[1]).KeyVertices[0]);
        }

        [Fact]
        public void RectangleHasTheSameCornersWhicheverCornerCameFirst()
        {
            // Corners are given as top-right then bottom-left. Min takes the smaller x and y,
            // (0.1, 0.2), and Max takes the larger, (0.6, 0.7). The contour starts at Min and runs
            // through (Max.X, Min.Y), Max, then (Min.X, Max.Y).
            var rectangle = Make<RectangleFigure>(0.6, 0.2, 0.1, 0.7);

            Assert.Equal(new Vertex(0.1, 0.2), rectangle.Min);
            Assert.Equal(new Vertex(0.6, 0.7), rectangle.Max);
            Assert.Equal(new[] { new Vertex(0.1, 0.2), new Vertex(0.6, 0.2), new Vertex(0.6, 0.7), new Vertex(0.1, 0.7) },
                rectangle.Contour);
        }

        [Fact]
        public void CorrectSizesKeepsThePointWithinTheLimitsOnItsSideOfTheFixedCorner()
        {
            // A rectangle collapsed to one point, so the fixed corner is at (0.5, 0.5) whichever
            // vertex is corrected.
            var rectangle = Make<RectangleFigure>(0.5, 0.5, 0.5, 0.5);
            // The limits act on the distance from the fixed corner on each axis, not on the sign
            // given here: each side is kept between 0.1 and 0.2, on whichever side the point lies.
            var minSize = new Vertex(-0.1, 0.1);
            var maxSize = new Vertex(0.2, -0.2);
            Func<Vertex, Vertex> correct = point =>
            {
                var args = new CorrectPointArgs(point, rectangle.GetCorrectionInfo(1));
                rectangle.CorrectSizes(args, minSize, maxSize);
                return args.Point;
            };

            // Offset (0.02, -0.4) becomes (0.1, -0.2). The too-short x is raised to 0.1 and the
            // too-long y is cut to 0.2, each keeping its sign.
            AssertNear(new Vertex(0.6, 0.3), correct(new Vertex(0.52, 0.1)));
            // Offset (-0.4, 0.15) becomes (-0.2, 0.15). Only x is out of range, and y, already
            // between the limits, is left as is.
            AssertNear(new Vertex(0.3, 0.65), correct(new Vertex(0.1, 0.65)));
            AssertNear(new Vertex(0.4, 0.7), correct(new Vertex(0.48, 0.95)));
        }

        [Fact]
        public void SectorsSplitTheLongerSideAndTheirSwapIsSaved()
        {
            // Wide is 0.6 by 0.2 and is split along x into halves centred at x 0.35 and 0.65. Tall
            // is 0.2 by 0.8 and is split along y at 0.3 and 0.7. In both, sector 0 is the half
            // holding the first vertex given.
            var wide = Make<SectoredRectangleFigure>(0.8, 0.1, 0.2, 0.3);
            var tall = Make<SectoredRectangleFigure>(0.1, 0.1, 0.3, 0.9);

            AssertNear(new Vertex(0.65, 0.2), wide.GetSectorCenter(0));
            AssertNear(new Vertex(0.35, 0.2), wide.GetSectorCenter(1));
            AssertNear(new Vertex(0.2, 0.3), tall.GetSectorCenter(0));
            AssertNear(new Vertex(0.2, 0.7), tall.GetSectorCenter(1));

            // After the swap, sector 0 is the left half. The saved copy must keep that order while
            // its outline stays the same.
            wide.SwapSectors();
            var loaded = (SectoredRectangleFigure)SaveAndLoad(wide)[0];

            AssertNear(new Vertex(0.35, 0.2), loaded.GetSectorCenter(0));
            Assert.Equal(wide.Contour, loaded.Contour);
        }

        [Fact]
        public void PolyLineIsOpenWhilePlacedAndClosedWhenComplete()
        {
            var polyLine = Make<PolyLineFigure>(0.1, 0.1, 0.9, 0.1, 0.5, 0.8);
            // While the last point is still being placed, the contour is just the three points,
            // left open.
            polyLine.EditMode = EditMode.Last;
            Assert.Equal(3, polyLine.Contour.Count);

            // Once editing ends, the contour repeats the first point at its end to close the
            // shape, giving four points.
            polyLine.EditMode = EditMode.None;
            Assert.Equal(new Vertex(0.1, 0.1), polyLine.Contour.Last());
            Assert.Equal(4, polyLine.Contour.Count);
        }

        [Fact]
        public void TrapeziumDerivesItsAxisBoxAndRadiusFromItsFourPoints()
        {
            // The axis joins the midpoints of the top edge, (0.3, 0.1), and the bottom edge, (0.3,
            // 0.9). Its middle, (0.3, 0.5), is also the mean of the four points. The bounding box
            // spans x from 0 to 0.6 and y from 0.1 to 0.9.
            var trapezium = Make<TrapeziumFigure>(0.2, 0.1, 0.4, 0.1, 0.6, 0.9, 0, 0.9);

            AssertNear(new Vertex(0.3, 0.5), trapezium.MassCenter);
            Assert.Equal(2, trapezium.SecondaryContour.Count);
            AssertNear(new Vertex(0.3, 0.1), trapezium.SecondaryContour[0]);
            AssertNear(new Vertex(0.3, 0.9), trapezium.SecondaryContour[1]);
            Assert.Equal(new[] { new Vertex(0, 0.1), new Vertex(0.6, 0.1), new Vertex(0.6, 0.9), new Vertex(0, 0.9) },
                trapezium.BoundingContour);
            // 0.5 is the distance from (0.3, 0.5) to the farthest points (0, 0.9) and (0.6, 0.9),
            // which is also half the diagonal of the 0.6 by 0.8 box.
            Assert.Equal(0.5, trapezium.RotationRadius, 9);
        }

        internal static void AssertNear(Vertex expected, Vertex actual, double tolerance = 1e-9)
        {
            // Passes when the straight-line distance between the two vertices is under the
            // tolerance. The message prints both points so a failure shows which coordinate
            // drifted.
            Assert.True((expected - actual).Length < tolerance, string.Format("expected ({0}, {1}), got ({2}, {3})",
                expected.X, expected.Y, actual.X, actual.Y));
        }
    }
}
