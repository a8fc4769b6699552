using System.Collections.ObjectModel;

namespace Infragistics.Controls
{
	/// <summary>
	/// Collection of ResponsivePhase for XamDataGrid
	/// </summary>
	public class ResponsivePhasesCollection : ObservableCollection<ResponsivePhase>
	{
		private bool _ignoreExternalChanges = false;

		/// <summary>
		/// Constructor
		/// </summary>
		internal ResponsivePhasesCollection(Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection inner)
		{
			this.Inner = inner;
		}

        /// <summary>
        /// Inner ResponsivePhasesCollection
        /// </summary>
		internal Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection Inner { get; set; }

        /// <summary>
        /// Override to sync the underlying collection 
        /// </summary>
        protected override void ClearItems()
        {
            if (!this._ignoreExternalChanges)
            {
                this.Inner.Clear();
            }

            base.ClearItems();
        }

        /// <summary>
        /// Override to sync the underlying collection 
        /// </summary>
		protected override void InsertItem(int index, ResponsivePhase item)
		{
			base.InsertItem(index, item);

            if (!this._ignoreExternalChanges)
            {
                if (item == null)
                {
					this.Inner.Insert(index, null);
                }
                else
                {
					this.Inner.Insert(index, item.Implementation);
                }
            }
		}

        /// <summary>
        /// Override to sync the underlying collection 
        /// </summary>
		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);

            if (!this._ignoreExternalChanges)
            {
	            this.Inner.RemoveAt(index);
            }
		}

        /// <summary>
        /// Override to sync the underlying collection 
        /// </summary>
		protected override void SetItem(int index, ResponsivePhase item)
		{
			base.SetItem(index, item);

            if (!this._ignoreExternalChanges)
            {
                if (item == null)
                {
					this.Inner[index] = null;
                }
                else
                {
					this.Inner[index] = item.Implementation;
                }
            }
		}

        /// <summary>
        /// Override to sync the underlying collection 
        /// </summary>
		protected override void MoveItem(int oldIndex, int newIndex)
		{
			base.MoveItem(oldIndex, newIndex);

            if (!this._ignoreExternalChanges)
            {
				this.Inner.Move(oldIndex, newIndex);
            }
		}
	}
}
