/*
 * Plain data types for XmlSerializer. The XmlElement attributes write each figure and each vertex
 * as a repeated element named Figure or Vertex, with no wrapping array element.
 */
using System.Xml.Serialization;
using System;

namespace Figures.Serialization
{
    public class VertexData
    {
        public double X;
        public double Y;
    }

    public class FigureData
    {
        public string Id;
        public string FigureType;
        public string Caption;
        public Guid Guid;

        [XmlElement("Vertex")]
        public VertexData[] Vertices;
    }

    public class FiguresData
    {
        [XmlElement("Figure")]
        public FigureData[] Figures;
    }
}
