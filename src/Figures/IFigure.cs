using System;
using System.Collections.Generic;

namespace Figures
{
    /// <summary>
    /// How a figure is being edited.
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// Not being edited.
        /// </summary>
        None,
        /// <summary>
        /// Being placed point by point: the next click adds a point after the last.
        /// </summary>
        Last,
        /// <summary>
        /// Being placed with the pointer on its first point: the next click closes it.
        /// </summary>
        First,
    }

    /// <summary>
    /// A zone drawn on the video.
    /// </summary>
    public interface IFigure
    {
        string Id { get; set; }

        string Caption { get; set; }

        Guid Guid { get; set; }

        /// <summary>
        /// The points that are drawn.
        /// </summary>
        List<Vertex> Contour { get; }

        EditMode EditMode { get; }
    }
}
