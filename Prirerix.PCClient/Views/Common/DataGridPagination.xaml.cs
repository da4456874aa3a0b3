/*
 * Pager control that keeps the current, previous, next and total page numbers as bindable
 * properties and binds its XAML to itself. Each button handler first raises its page event to the
 * host and only then moves CurrentPage and calls SetValues to recompute the neighbouring pages.
 * This means subscribers still see the old CurrentPage. A host that changes CurrentPage or
 * TotalPage directly must call SetValues itself to refresh PreviousPage and NextPage.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Prirerix.PCClient.Views.Common;


public partial class DataGridPagination : UserControl, INotifyPropertyChanged
{
    #region Event Handlers

    public event PropertyChangedEventHandler PropertyChanged;

    public event EventHandler BtnFirstPageClick;
    public event EventHandler BtnLastPageClick;
    public event EventHandler BtnPreviousPageClick;
    public event EventHandler BtnNextPageClick;

    #endregion

    #region Declarations

    public int TotalRowsInPage { get; set; }

    #endregion

    #region Property

    public int CurrentPage
    {
        get => _currentPage;
        set
        {
            _currentPage = value;
            OnPropertyRaised("CurrentPage");
        }
    }

    public int PreviousPage
    {
        get => _previousPage;
        set
        {
            _previousPage = value;
            OnPropertyRaised("PreviousPage");
        }
    }

    public int NextPage
    {
        get => _nextPage;
        set
        {
            _nextPage = value;
            OnPropertyRaised("NextPage");
        }
    }

    public int TotalPage        
    {
        get => _totalPage;
        set
        {
            _totalPage = value;
            OnPropertyRaised("TotalPage");
        }
    }

    #endregion

    private int _currentPage;
    private int _previousPage;
    private int _nextPage;
    private int _totalPage;

    public DataGridPagination()
    {
        InitializeComponent();
        // The backing field is set directly, so no PropertyChanged is raised and bindings pick up
        // 1 on their first read.
        _totalPage = 1;
        // Lets the XAML bind straight to CurrentPage, TotalPage and the other properties of this
        // control.
        this.DataContext = this;
    }
    /// <summary>
    /// Zero means no such page on either side. For example, current 1 of 5 gives previous 0 and
    /// next 2, and current 5 of 5 gives previous 4 and next 0.
    /// </summary>
    public void SetValues()
    {
        var nextpage = CurrentPage + 1;
        if (nextpage > TotalPage)
            NextPage = 0;
        else
            NextPage = nextpage;

        var prevpage = CurrentPage - 1;
        if (prevpage < 0)
            PreviousPage = 0;
        else
            PreviousPage = prevpage;
    }

    private void BtnFirstPage_Click(object sender, RoutedEventArgs e)
    {
        BtnFirstPageClick?.Invoke(this, EventArgs.Empty);
        CurrentPage = 1;
        SetValues();
    }

    private void BtnPreviousPage_Click(object sender, RoutedEventArgs e)
    {
        // The first page has no previous page.
        if (CurrentPage <= 1)
            return;

        // The event fires before the decrement, so handlers read the page being left.
        BtnPreviousPageClick?.Invoke(this, EventArgs.Empty);
        CurrentPage -= 1;
        SetValues();
    }

    private void BtnNextPage_Click(object sender, RoutedEventArgs e)
    {
        // The last page has no next page.
        if (CurrentPage >= TotalPage)
            return;

        BtnNextPageClick?.Invoke(this, EventArgs.Empty);
        CurrentPage += 1;
        SetValues();
    }

    private void BtnLastPage_Click(object sender, RoutedEventArgs e)
    {
        // Unlike next and previous, there is no bounds check here, so the event fires even when
        // already on the last page.
        BtnLastPageClick?.Invoke(this, EventArgs.Empty);
        CurrentPage = TotalPage;
        SetValues();
    }

    private void OnPropertyRaised(string propertyname)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
    }
}
