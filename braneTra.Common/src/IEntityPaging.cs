using IdeaBlade.EntityModel;
using System.Linq.Expressions;

namespace braneTra.Common
{
    /// <summary>
    /// Represents the method that will handle the <see cref="IEntityPaging.PageChange"/> event raised when the page has changed.
    /// </summary>
    public delegate void PageChanged(object sender, PageArgs e);

    /// <summary>
    /// The first four actions need no argument; MoveToSpecifiedPage pairs with
    /// MoveToPage(position).
    /// </summary>
    public enum PageNavigateAction { MoveToFirstPage, MoveToPreviousPage, MoveToNextPage, MoveToLastPage, MoveToSpecifiedPage }

    /// <summary>
    /// Interface for entity paging
    /// </summary>
    public interface IEntityPaging
    {
        event PageChanged PageChange;
        /// <summary>
        /// TotalItemCount covers all pages, while TotalPageItemCount counts only the items on the
        /// current page.
        /// </summary>
        int TotalItemCount { get; }
        int TotalPageItemCount { get; }
        int PageIndex { get; }
        int PageCount { get; }
        int PageSize { get; }
        void MoveToFirstPage();
        void MoveToPreviousPage();
        void MoveToNextPage();
        void MoveToLastPage();
        void MoveToPage(int position);
    }
}
