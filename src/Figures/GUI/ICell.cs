namespace Figures.GUI
{
    /// <summary>
    /// Ячейка для работы с фигурой
    /// </summary>
    interface ICell
    {
        /// <summary>
        /// Выбрана ли ячейка
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Заголовок
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// Идентификатор
        /// </summary>
        System.Guid Guid { get; set; }

        /// <summary>
        /// Изменился выбор
        /// </summary>
        event System.EventHandler OnSelectionChanged;

        /// <summary>
        /// Ячейка отключена
        /// </summary>
        event System.EventHandler OnDisabled;
    }
}
