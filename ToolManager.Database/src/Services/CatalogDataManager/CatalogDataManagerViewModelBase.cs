/*
 * Generic base for view models that let the user pick one catalog item of type TM, stored as a
 * Guid inside a wrapped model of type TVm, and add, rename or hide items. Subclasses supply the
 * storage calls (GetItems, AddItem, UpdateItem, RemoveItem) and say where the selected id lives
 * (GetSelectedId, SetSelectedId). Each command first goes through the catalog data editor or a
 * null check, then calls the storage hook, then raises change notices for Items and SelectedItem
 * so bound controls reload both.
 */
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ToolManager.Database.Services.CatalogDataEditor;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public abstract class CatalogDataManagerViewModelBase<TM, TVm> : ViewModelBase where TM : class, new() where TVm : class
    {
        private readonly ICatalogDataEditor catalogDataEditor;

        /// <summary>
        /// The item is handed to ViewModelBase, and LocalModel later reads it back as TVm.
        /// </summary>
        protected CatalogDataManagerViewModelBase(ICatalogDataEditor catalogDataEditor, TVm item) : base(item)
        {
            this.catalogDataEditor = catalogDataEditor;
            this.AddItemCommand = new DelegateCommand(this.OnAddItemCommand);
            this.EditItemCommand = new DelegateCommand<TM>(this.OnEditItemCommand);
            this.HideItemCommand = new DelegateCommand<TM>(this.OnHideItemCommand);
        }

        public ICommand AddItemCommand { get; private set; }

        public ICommand EditItemCommand { get; private set; }

        public ICommand HideItemCommand { get; private set; }

        /// <summary>
        /// Items has no backing list: each read calls GetItems again, so raising PropertyChanged
        /// for Items makes bindings fetch the current list.
        /// </summary>
        public List<TM> Items => GetItems();

        /// <summary>
        /// SelectedItem has no field of its own; it reads and writes the Guid kept in the wrapped
        /// model through the subclass hooks.
        /// </summary>
        public Guid SelectedItem
        {
            get { return GetSelectedId(); }
            set
            {
                // The notice is raised only on a real change, so a binding that writes back the
                // same Guid causes no extra update.
                if (GetSelectedId() != value)
                {
                    SetSelectedId(value);
                    RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }

        public string ButtonToolTip { get; protected set; }

        protected abstract List<TM> GetItems();

        protected abstract Guid AddItem(TM item);

        protected abstract void UpdateItem(TM item);

        protected abstract void RemoveItem(TM item);

        protected abstract Guid GetSelectedId();

        protected abstract void SetSelectedId(Guid id);

        /// <summary>
        /// The as-cast yields null when ModelObject is not a TVm.
        /// </summary>
        protected TVm LocalModel => ModelObject as TVm;

        private void OnAddItemCommand()
        {
            // A null result leaves the list and the selection untouched.
            var item = this.catalogDataEditor.CreateNewCatalogDataItem<TM>();

            if (item != null)
            {
                // The Guid returned by AddItem becomes the selection. SetSelectedId bypasses the
                // SelectedItem setter, so its notice is raised explicitly afterwards.
                this.SetSelectedId(this.AddItem(item));
                this.RaisePropertyChanged(nameof(this.Items));
                this.RaisePropertyChanged(nameof(this.SelectedItem));
            }
        }

        private void OnEditItemCommand(TM item)
        {
            if (item != null)
            {
                // UpdateItem runs only when the editor returns true.
                if (this.catalogDataEditor.EditCatalogDataName(item))
                {
                    this.UpdateItem(item);
                    this.RaisePropertyChanged(nameof(this.Items));
                    this.RaisePropertyChanged(nameof(this.SelectedItem));
                }
            }
        }

        private void OnHideItemCommand(TM item)
        {
            if (item != null)
            {
                // Subclass RemoveItem may reset the selection to Guid.Empty, which is why
                // SelectedItem is raised as well as Items.
                this.RemoveItem(item);
                this.RaisePropertyChanged(nameof(this.Items));
                this.RaisePropertyChanged(nameof(this.SelectedItem));
            }
        }
    }
}
