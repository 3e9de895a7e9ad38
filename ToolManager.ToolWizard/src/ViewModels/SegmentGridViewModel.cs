    /*
     * Shows a tool holder's profile data as an ordered, editable grid of segment rows and writes
     * every edit back to the holder model. RebuildSegmentList loads rows through the segment
     * converter, sorted by Segment. The add, insert, move and remove commands change the
     * collection and renumber Segment to match row position. They then call ReplaceHolderProfile,
     * which converts the rows back and replaces the holder's segments. SelectedSegmentIndex
     * anchors inserts and moves, SelectedSegments drives removal, and any arc profile entry
     * disables every command.
     */
    namespace ToolManager.ToolWizard.ViewModels
    {
       
        #region Uses
        using System;
    using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
    using System.Windows;
using System.Windows.Input;

    using ActiproSoftware.Windows.Extensions;
using ToolManager.Database.Options;
using ToolManager.Database.ProfileUtilities;

using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.Enumerations;
using ToolManager.ToolWizard.Services;
    using ToolManager.ToolWizard.ViewModels.HolderPages;

    using MastercamExtensions.Infrastructure;
    using MastercamExtensions.Infrastructure.Collections;
    using MastercamExtensions.Infrastructure.Commands;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using MastercamExtensions.Infrastructure.Services.Help;
    #endregion

    public class SegmentGridViewModel : NotifyPropertyChangedBase
    {
        #region Fields
        /// <summary>
        /// Asks for confirmation before all segments are removed.
        /// </summary>
        private readonly IToolManagerWarning wizardWarning;
        private readonly IHolderSegmentConverter holderSegmentConverter;
        private int selectedSegmentIndex;
        private readonly TlAssemblyItemViewModel holderModel;
        /// <summary>
        /// Backs ShowArcsMessage; RaisePropertyChanged clears it once the holder has no arcs left.
        /// </summary>
        private bool showArcMessage;
        #endregion

        #region Instantiation
        public SegmentGridViewModel(IToolManagerWarning wizardWarning, IHolderSegmentConverter converter, TlAssemblyItemViewModel holder)
        {
            this.wizardWarning = wizardWarning;
            this.holderSegmentConverter = converter;
            this.holderModel = holder;

            this.HolderSegments = new PropagatingObservableCollection<TlHolderSegmentViewModel>();
            // A property change on any row is re-raised by this object under the same name, so it
            // also passes through the switch in RaisePropertyChanged.
            this.HolderSegments.CollectionItemPropertyChanged += (o, p) => this.RaisePropertyChanged(p.PropertyName);
            this.showArcMessage = false;

            this.SelectedSegments = new ObservableCollection<TlHolderSegmentViewModel>();

            // Loads rows from the holder's profile data without selecting one; this runs before
            // the commands below are created.
            RebuildSegmentList(false);

            this.AddHolderSegmentCommand = new DelegateCommand(this.AddSegmentBelow, this.CanExecuteSegmentChanges);
            this.MoveSegmentToTopCommand = new DelegateCommand(this.MoveSegmentToTop, this.CanExecuteMove);
            this.MoveSegmentToBottomCommand = new DelegateCommand(this.MoveSegmentToBottom, this.CanExecuteMove);
            this.MoveSegmentUpCommand = new DelegateCommand(this.MoveSegmentUp, this.CanExecuteMove);
            this.MoveSegmentDownCommand = new DelegateCommand(this.MoveSegmentDown, this.CanExecuteMove);
            this.InsertSegmentAboveCommand = new DelegateCommand(this.AddSegmentAbove, this.CanExecuteSegmentChanges);
            this.InsertSegmentBelowCommand = new DelegateCommand(this.AddSegmentBelow, this.CanExecuteSegmentChanges);
            // Both removal commands share one handler: the bool argument picks selected rows
            // (false) or all rows (true), and CanExecuteRemove ignores it.
            this.RemoveSegmentCommand = new DelegateCommand<bool>(this.DeleteSegments, this.CanExecuteRemove);
            this.RemoveAllSegmentsCommand = new DelegateCommand<bool>(this.DeleteSegments, CanExecuteRemove);
        }
        #endregion

        #region Variables

        public PropagatingObservableCollection<TlHolderSegmentViewModel> HolderSegments { get; private set; }

        public int SelectedSegmentIndex
        {
            get { return this.selectedSegmentIndex; }
            set
            {
                if (this.selectedSegmentIndex != value)
                {
                    this.selectedSegmentIndex = value;
                    this.RaisePropertyChanged(nameof(this.SelectedSegmentIndex));
                }
            }
        }

        public ObservableCollection<TlHolderSegmentViewModel> SelectedSegments { get; set; }

        /// <summary>
        /// Computed on each read; its change notification is raised explicitly by
        /// ReplaceHolderProfile and RebuildSegmentList.
        /// </summary>
        public bool EmptyDatagrid => this.HolderSegments.Count == 0;

        /// <summary>
        /// Arc profile entries lock all editing commands through CanExecuteSegmentChanges.
        /// </summary>
        public bool HasArcs => this.holderModel.Entity.TlProfileDatas.Any(s => s.Type == (int)ShapeType.Arc);

        /// <summary>
        /// Set from outside this class and forced back to false when a HasArcs notification finds
        /// no arcs.
        /// </summary>
        public bool ShowArcsMessage
        {
            get
            {
                return showArcMessage;
            }
            set
            {
                if (value != showArcMessage)
                {
                    showArcMessage = value;
                    RaisePropertyChanged(nameof(ShowArcsMessage));
                }
            }
        }
        #endregion

        #region Commands

        public ICommand AddHolderSegmentCommand { get; private set; }

        public ICommand MoveSegmentToTopCommand { get; private set; }

        public ICommand MoveSegmentToBottomCommand { get; private set; }

        public ICommand MoveSegmentUpCommand { get; private set; }

        public ICommand MoveSegmentDownCommand { get; private set; }

        public ICommand InsertSegmentAboveCommand { get; private set; }

        public ICommand InsertSegmentBelowCommand { get; private set; }

        public ICommand RemoveSegmentCommand { get; private set; }

        public ICommand RemoveAllSegmentsCommand { get; private set; }
        #endregion

        /// <summary>
        /// Replaces the selection that DeleteSegments removes and flags the holder model as dirty.
        /// </summary>
        public void SetSelectedSegments(IEnumerable<TlHolderSegmentViewModel> selectedSegmentList)
        {
            this.SelectedSegments.Clear();
            this.SelectedSegments.InsertRange(0, selectedSegmentList);
            this.holderModel.ModelIsDirty = true;
        }

        /// <summary>
        /// Discards all rows and reloads them from the holder entity's profile data, ordered by
        /// Segment. With the default true the last row is selected, so three rows give index 2; an
        /// empty list leaves -1.
        /// </summary>
        public void RebuildSegmentList(bool selectLastItem = true)
        {
            this.SelectedSegmentIndex = -1;
            this.HolderSegments.Clear();
            this.HolderSegments.AddRange(this.holderSegmentConverter.Convert(this.holderModel.Entity.TlProfileDatas).OrderBy(s => s.Segment));
            this.RaisePropertyChanged(nameof(this.EmptyDatagrid));
            this.RaisePropertyChanged(nameof(this.HasArcs));

            this.SelectedSegmentIndex = selectLastItem ? this.HolderSegments.Count - 1 : -1;
        }
        /// <summary>
        /// HasArcs and EmptyDatagrid make WPF requery every command's CanExecute before the event
        /// is passed on.
        /// </summary>
        protected override void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            switch (propertyName)
            {
                case nameof(HasArcs):
                    CommandManager.InvalidateRequerySuggested();
                    if (!HasArcs && ShowArcsMessage)
                    {
                        ShowArcsMessage = false;
                    }
                    break;
                case nameof(EmptyDatagrid):
                    CommandManager.InvalidateRequerySuggested();
                    break;
                // nameof gives only the string "ModelIsDirty", so a row re-raising that name also
                // writes all rows back to the holder.
                case nameof(this.holderModel.ModelIsDirty):
                    ReplaceHolderProfile(this.HolderSegments);
                    break;
            }

            base.RaisePropertyChanged(propertyName);
        }
        #region Private Methods

        private bool CanExecuteRemove(bool b)
        {
            return CanExecuteSegmentChanges() && !EmptyDatagrid;
        }

        private bool CanExecuteMove()
        {
            return CanExecuteSegmentChanges() && !EmptyDatagrid;
        }

        /// <summary>
        /// An arc anywhere in the holder profile blocks adding, inserting, moving and removing.
        /// </summary>
        private bool CanExecuteSegmentChanges()
        {
            return !this.HasArcs;
        }

        private void AddSegmentAbove()
        {
            // Inserts above the selection by adding after the row before it. Selected 2 gives row
            // 1, the new segment lands at 2 and is selected. With no selection (-1) row is -2,
            // AddSegment clamps it to position 0 and the clamp below selects 0.
            var row = this.SelectedSegmentIndex - 1;
            this.SelectedSegmentIndex = -1;
            this.AddSegment(row);
            this.SelectedSegmentIndex = row + 1 < 0 ? 0 : row + 1;
        }

        private void AddSegmentBelow()
        {
            // Without a selection the new row goes after the last one: three rows give row 2,
            // insertion at 3 and selection 3. An empty grid gives row -1, insertion at 0 and
            // selection 0.
            var row = this.SelectedSegmentIndex < 0 ? this.HolderSegments.Count - 1 : this.SelectedSegmentIndex;
            this.SelectedSegmentIndex = -1;
            this.AddSegment(row);
            this.SelectedSegmentIndex = row + 1;
        }

        private void MoveSegmentToTop()
        {
            if (this.SelectedSegmentIndex >= 0)
            {
                this.MoveSegment(this.SelectedSegmentIndex, 0);
            }
        }

        private void MoveSegmentToBottom()
        {
            if (this.SelectedSegmentIndex >= 0)
            {
                this.MoveSegment(this.SelectedSegmentIndex, this.HolderSegments.Count - 1);
            }
        }

        private void MoveSegmentUp()
        {
            // Only rows from index 1 on can move up; the command's CanExecute does not check
            // position.
            if (SelectedSegmentIndex - 1 >= 0)
            {
                this.MoveSegment(this.SelectedSegmentIndex, this.SelectedSegmentIndex - 1);
            }
        }

        private void MoveSegmentDown()
        {
            // Stops at the last row, where index + 1 would equal Count.
            if (SelectedSegmentIndex >= 0 && SelectedSegmentIndex + 1 < this.HolderSegments.Count)
            {
                this.MoveSegment(this.SelectedSegmentIndex, this.SelectedSegmentIndex + 1);
            }
        }

        /// <summary>
        /// Removing all segments only proceeds when the warning dialog returns true; false or null
        /// cancels.
        /// </summary>
        private void DeleteSegments(bool allSegments = false)
        {
            if (allSegments)
            {
                if (wizardWarning.ShowDialog(WarningType.RemoveAllSegments) != true)
                {
                    return;
                }
            }

            // The selection is copied first, so the loop compares against a fixed list while rows
            // are removed.
            List<TlHolderSegmentViewModel> selectedSegments = this.SelectedSegments.ToList();
            this.SelectedSegmentIndex = -1;
            // Walks from the end and removes at the position held in Segment, which equals i while
            // Segment matches row position. Going backwards leaves the positions of rows not yet
            // visited unchanged.
            for (var i = this.HolderSegments.Count - 1; i >= 0; i--)
            {
                TlHolderSegmentViewModel segment = this.HolderSegments[i];
                if (allSegments || selectedSegments.Contains(segment))
                {
                    this.HolderSegments.RemoveAt(segment.Segment);
                }
            }

            // Closes the gaps left by removal: rows numbered 0 to 4 losing 1 and 3 keep 0, 2 and
            // 4, renumbered to 0, 1 and 2.
            int counter = 0;
            foreach (TlHolderSegmentViewModel holderSegmentViewModel in this.HolderSegments.OrderBy(seg => seg.Segment))
            {
                holderSegmentViewModel.Segment = counter;
                counter++;
            }

            this.ReplaceHolderProfile(this.HolderSegments);
        }

        /// <summary>
        /// Places a new segment right after index, or at the top for a negative index. Before the
        /// insert, existing rows at or past that position, counted in Segment order, move up by
        /// one. For rows 0 to 3 and index 1, the new row takes 2 and old rows 2 and 3 become 3 and
        /// 4.
        /// </summary>
        private void AddSegment(int index)
        {
            var newSegment = new TlHolderSegment(this.holderModel.IsMetric)
            {
                Segment = index < 0 ? 0 : index + 1
            };
            var counter = 0;
            foreach (TlHolderSegmentViewModel seg in this.HolderSegments.OrderBy(seg=>seg.Segment))
            {
                if (counter >= newSegment.Segment)
                {
                    seg.Segment = counter + 1;
                }
                counter++;
            }
            this.HolderSegments.Insert(newSegment.Segment, new TlHolderSegmentViewModel(newSegment));
            this.ReplaceHolderProfile(this.HolderSegments);
        }

        /// <summary>
        /// Moves one row and repairs the Segment numbers of the rows it passed over. Moving 3 to 1
        /// shifts old rows 1 and 2 to positions 2 and 3 and increments them. Moving 1 to 3 shifts
        /// old rows 2 and 3 to 1 and 2 and decrements them. Equal indexes leave both loops empty.
        /// </summary>
        private void MoveSegment(int oldIndex, int newIndex)
        {
            this.HolderSegments.Move(oldIndex, newIndex);
            this.HolderSegments[newIndex].Segment = newIndex;
            if (oldIndex > newIndex)
            {
                for (var counter = newIndex + 1; counter < oldIndex + 1; counter++)
                {
                    this.HolderSegments[counter].Segment++;
                }
            }
            else
            {
                for (var counter = newIndex - 1; counter > oldIndex - 1; counter--)
                {
                    this.HolderSegments[counter].Segment--;
                }
            }
            this.ReplaceHolderProfile(this.HolderSegments);
            // The moved row stays selected, so repeated up or down moves keep following it.
            this.SelectedSegmentIndex = newIndex;
        }
        /// <summary>
        /// Converts the rows back into profile entries and replaces the holder's segments. It then
        /// raises HasArcs and EmptyDatagrid so command availability and the arc message update.
        /// </summary>
        private void ReplaceHolderProfile(IEnumerable<TlHolderSegmentViewModel> segments)
        {
            this.holderModel.ReplaceSegments(this.holderSegmentConverter.Convert(segments));
            this.RaisePropertyChanged(nameof(this.HasArcs));
            this.RaisePropertyChanged(nameof(this.EmptyDatagrid));
        }


        #endregion
    }
}
