/*
 * Holds one search condition for a database document type as a bindable object: a field with its
 * data type, a comparison operator, a value and an include flag. Every property except Number and
 * EntityType raises PropertyChanged through OnPropertyChanged when set, so bound views refresh on
 * each change. The field-based constructors fill defaults: an empty search value, Include true and
 * "=" as the condition. The copy constructor and Clone each reproduce only part of the state, and
 * they differ in which parts.
 */
using System;
using System.ComponentModel;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Models;

public class SearchCriterion : INotifyPropertyChanged
{
    private DatabaseDocumentType entityType;
    private SearchFieldData searchItem;
    private string displayedSearchField;
    private string displayName;
    private string searchCondition;
    private string searchValue;
    private string displayedSearchValue;
    private bool include;

    /// <summary>
    /// Leaves every string null and Include false; Clone uses it and then sets three properties.
    /// </summary>
    public SearchCriterion() { }

    /// <summary>
    /// Creates a new criterion, avoid using this.
    /// </summary>
    public SearchCriterion(DatabaseDocumentType type, int listNumber)
    {
        Number = listNumber;
        EntityType = type;
        SearchValue = string.Empty;
        DisplayName = string.Empty;
        Include = true;
        // Default operator; the field name is empty and typed as string, so no real field is
        // targeted until SearchItem is replaced.
        SearchCondition = "=";
        SearchItem = new SearchFieldData(string.Empty, typeof(string));
    }

    /// <summary>
    /// Use this to create a new search criterion.
    /// </summary>
    /// <param name="type">Document type to search.</param>
    /// <param name="listNumber">Assigned list number.</param>
    /// <param name="searchField">Field name to search.</param>
    /// <param name="dataType">Data type for search field.</param>
    /// <param name="displayName">Name to display to user.</param>
    /// <param name="searchCondition">Comparison operator to apply.</param>
    public SearchCriterion(DatabaseDocumentType type, int listNumber, string searchField, Type dataType, string displayName,
        string searchCondition = "=")
    {
        Number = listNumber;
        EntityType = type;
        SearchValue = string.Empty;
        DisplayName = displayName;
        Include = true;
        SearchCondition = searchCondition;
        SearchItem = new SearchFieldData(searchField, dataType);
    }

    /// <summary>
    /// Creates an searchCriterion object by cloning the passed in searchCriterion.
    /// </summary>
    public SearchCriterion(SearchCriterion searchCriterion)
    {
        // Copies value, displayed value, entity type, include flag, condition and search field;
        // Number, DisplayName and DisplayedSearchField keep their defaults of zero and null.
        SearchValue = searchCriterion.SearchValue;
        DisplayedSearchValue = searchCriterion.DisplayedSearchValue;
        EntityType = searchCriterion.EntityType;
        Include = searchCriterion.Include;
        SearchCondition = searchCriterion.SearchCondition;
        SearchItem = searchCriterion.SearchItem;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public int Number { get; set; }
    /// <summary>
    /// Plain field-backed property with no change notification, hidden from property grids through
    /// Browsable(false).
    /// </summary>
    [Browsable(false)] public DatabaseDocumentType EntityType { get => entityType; set => entityType = value; }

    public SearchFieldData SearchItem
    {
        get => searchItem;
        set
        {
            // Stores the new field and its data type, then raises a single notification named
            // SearchItem.
            searchItem = value;
            searchItem.FieldName = value.FieldName;
            searchItem.DataType = value.DataType;
            OnPropertyChanged(nameof(SearchItem));
        }
    }

    public string DisplayedSearchField
    {
        get => displayedSearchField;
        set
        {
            displayedSearchField = value;
            OnPropertyChanged(nameof(DisplayedSearchField));
        }
    }

    public string DisplayName
    {
        get => displayName;
        set
        {
            displayName = value;
            OnPropertyChanged(nameof(DisplayName));
        }
    }

    public string SearchCondition
    {
        get => searchCondition;
        set
        {
            searchCondition = value;
            OnPropertyChanged(nameof(SearchCondition));
        }
    }

    public string SearchValue
    {
        get => searchValue;
        set
        {
            searchValue = value;
            OnPropertyChanged(nameof(SearchValue));
        }
    }

    public string DisplayedSearchValue
    {
        get => displayedSearchValue;
        set
        {
            displayedSearchValue = value;
            OnPropertyChanged(nameof(DisplayedSearchValue));
        }
    }

    public bool Include
    {
        get => include;
        set
        {
            include = value;
            OnPropertyChanged(nameof(Include));
        }
    }

    public SearchCriterion Clone()
    {
        // Copies only field, condition and value; Include ends up false, and EntityType, Number
        // and the display texts stay at their defaults.
        return new SearchCriterion
        {
            SearchItem = SearchItem,
            SearchCondition = SearchCondition,
            SearchValue = SearchValue
        };
    }

    public void OnPropertyChanged(string name)
    {
        // With no subscribers the null-conditional call does nothing; the method is public, so
        // outside code can raise a notification for any property name.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
