using System;
using System.Collections.Generic;
using System.Linq;

namespace Figures
{
    /// <summary>
    /// A figure defined by its key vertices, the points that are saved; all else derives from
    /// them.
    /// </summary>
    public abstract class AbstractFigure : IFigure
    {
        /// <summary>
        /// The frame's extent.
        /// </summary>
        public static readonly Vertex ABSOLUTE_MAX = new Vertex(1, 1);

        protected AbstractFigure()
        {
            Guid = Guid.NewGuid();
            KeyVertices = new List<Vertex>();
        }

        public string Id { get; set; }

        public string Caption { get; set; }

        public Guid Guid { get; set; }

        public EditMode EditMode { get; set; }

        public List<Vertex> KeyVertices { get; private set; }

        public abstract List<Vertex> Contour { get; }

        /// <summary>
        /// How the figure is placed: 2, pressed and dragged out; 4, four clicks; 0, clicks until it
        /// is closed on its first point.
        /// </summary>
        public abstract int KeyVertexCount { get; }

        /// <summary>
        /// The middle of the key vertices' bounding box, where the caption is drawn.
        /// </summary>
        public Vertex Center
        {
            get
            {
                return new Vertex((KeyVertices.Min(v => v.X) + KeyVertices.Max(v => v.X)) / 2,
                    (KeyVertices.Min(v => v.Y) + KeyVertices.Max(v => v.Y)) / 2);
            }
        }

        public virtual void Setup(List<Vertex> keyVertices)
        {
            KeyVertices = new List<Vertex>(keyVertices);
        }

        /// <summary>
        /// What a handler needs to correct key vertex keyIndex while it is moved.
        /// </summary>
        public virtual object GetCorrectionInfo(int keyIndex)
        {
            return null;
        }
    }
}
