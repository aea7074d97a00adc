/*
 * Converts figures to and from the XML data classes. Loading resolves the figure type by its short
 * name inside Figures.Implementation in the Figures assembly and creates it with the parameterless
 * constructor. It then calls Setup with the vertices and afterwards copies Id, Caption and Guid. A
 * failure is traced and gives null, so an array can contain null entries. Saving records the
 * runtime type's short name so that loading can resolve it again. Vertices come from KeyVertices
 * and are null for figures that are not AbstractFigure.
 */
using System;
using System.Linq;
using DRAREREX.Misc;
using DRAREREX.Misc.Array;

namespace Figures.Serialization
{
    internal static class FigureFactory
    {
        private const string FIGURE_TYPE = "Figures.Implementation.{0}, Figures";

        public static IFigure[] FiguresFromData(FiguresData data)
        {
            if (data == null)
                return null;
            // Null input returns null; otherwise each element converts independently.
            return ArrayHelper.ConvertAll<FigureData, IFigure>(data.Figures, (figureData) => FigureFromData(figureData));
        }

        public static IFigure FigureFromData(FigureData data)
        {
            try
            {
                // Example: FigureType "LineFigure" resolves "Figures.Implementation.LineFigure,
                // Figures". With throwOnError set, an unknown name goes to the catch block.
                var type = Type.GetType(string.Format(FIGURE_TYPE, data.FigureType), true);
                // A type that is not an AbstractFigure becomes null here, so Setup throws and the
                // method returns null.
                var figure = Activator.CreateInstance(type) as AbstractFigure;
                figure.Setup(ArrayHelper.ConvertAll<VertexData, Vertex>(data.Vertices, (vertexData) => vertexFromData(vertexData))
                    .ToList());
                figure.Id = data.Id;
                figure.Caption = data.Caption;
                figure.Guid = data.Guid;
                return figure;
            }
            catch (Exception ex)
            {
                ex.Trace();
            }
            return null;
        }

        private static Vertex vertexFromData(VertexData data)
        {
            return new Vertex(data.X, data.Y);
        }

        public static FiguresData FiguresToData(IFigure[] figures)
        {
            return new FiguresData
            {
                Figures = ArrayHelper.ConvertAll<IFigure, FigureData>(figures, (figure) => FigureToData(figure))
            };
        }

        public static FigureData FigureToData(IFigure figure)
        {
            var abstractFigure = figure as AbstractFigure;
            return new FigureData
            {
                Id = figure.Id,
                Caption = figure.Caption,
                Guid = figure.Guid,
                FigureType = figure.GetType().Name,
                Vertices = abstractFigure == null ? null :
                    abstractFigure.KeyVertices.ConvertAll<VertexData>((vertex) => vertexToData(vertex)).ToArray()

            };
        }

        private static VertexData vertexToData(Vertex vertex)
        {
            return new VertexData { X = vertex.X, Y = vertex.Y };
        }
    }
}
