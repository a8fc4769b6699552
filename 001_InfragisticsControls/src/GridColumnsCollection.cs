using System;
using System.Collections.ObjectModel;
using Infragistics.Controls.Grid;
using System.Collections.Specialized;

namespace Infragistics.Controls
{
	/// <summary>
	/// ColumnCollection is a collection that can only take Columns 
	/// </summary>
	public class GridColumnsCollection : ObservableCollection<Column>
	{
		private bool _ignoreExternalChanges = false;
		private bool _ignoreInternalChanges = false;

		/// <summary>
		/// Creates a new ColumnCollection
		/// </summary>
		internal GridColumnsCollection(Infragistics.Controls.Grid.Implementation.GridColumnCollection inner)
		{
			this.Inner = inner;
			this.Inner.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Inner_CollectionChanged);
		}

		private void Inner_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (this._ignoreInternalChanges)
				return;

			this._ignoreExternalChanges = true;
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					if (e.NewItems != null)
					{
						for (int i = 0; i < e.NewItems.Count; i++)
						{
							this.Insert(i + e.NewStartingIndex, (Column)((Infragistics.Controls.Grid.Implementation.Column)e.NewItems[i]).ExternalObject);
						}
					}
					break;

				case NotifyCollectionChangedAction.Remove:
					if (e.OldItems != null)
					{
						for (int i = 0; i < e.OldItems.Count; i++)
						{
							this.RemoveAt(e.OldStartingIndex);
						}
					}
					break;

				case NotifyCollectionChangedAction.Replace:
					if (e.OldItems != null)
					{
						for (int i = 0; i < e.OldItems.Count; i++)
						{
							this.RemoveAt(e.OldStartingIndex);
						}
					}
					if (e.NewItems != null)
					{
						for (int i = 0; i < e.NewItems.Count; i++)
						{
							this.Insert(i + e.NewStartingIndex, (Column)((Infragistics.Controls.Grid.Implementation.Column)e.NewItems[i]).ExternalObject);
						}
					}
					break;

				case NotifyCollectionChangedAction.Move:
					this.Move(e.OldStartingIndex, e.NewStartingIndex);
					break;

				case NotifyCollectionChangedAction.Reset:
					this.Clear();
					for (int i = 0; i < this.Inner.Count; i++)
					{
						this.Add(this.Inner[i] == null ? null : (Column)this.Inner[i].ExternalObject);
					}
					break;
			}

			this._ignoreExternalChanges = false;
		}


		/// <summary>
		/// The internal grid column collection
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.GridColumnCollection Inner { get; set; }

		/// <summary>
		/// Override to ensure that the inner collection stays in sync
		/// </summary>
		protected override void ClearItems()
		{
			if (!this._ignoreExternalChanges)
			{
				this._ignoreInternalChanges = true;
				this.Inner.Clear();
				this._ignoreInternalChanges = false;
			}

			base.ClearItems();
		}

		/// <summary>
		/// Override to ensure that the inner collection stays in sync
		/// </summary>
		protected override void InsertItem(int index, Column item)
		{

			base.InsertItem(index, item);

			if (!this._ignoreExternalChanges)
			{
				this._ignoreInternalChanges = true;
				if (item == null)
					this.Inner.Insert(index, null);
				else
					this.Inner.Insert(index, item.Implementation);
				this._ignoreInternalChanges = false;
			}

		}

		/// <summary>
		/// Override to ensure that the inner collection stays in sync
		/// </summary>
		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);

			if (!this._ignoreExternalChanges)
			{
				this._ignoreInternalChanges = true;
				this.Inner.RemoveAt(index);
				this._ignoreInternalChanges = false;
			}
		}

		/// <summary>
		/// Override to ensure that the inner collection stays in sync
		/// </summary>
		protected override void SetItem(int index, Column item)
		{
			base.SetItem(index, item);

			if (!this._ignoreExternalChanges)
			{
				this._ignoreInternalChanges = true;
				if (item == null)
					this.Inner[index] = null;
				else
					this.Inner[index] = item.Implementation;
				this._ignoreInternalChanges = false;
			}
		}

		/// <summary>
		/// Override to ensure that the inner collection stays in sync
		/// </summary>
		protected override void MoveItem(int oldIndex, int newIndex)
		{
			base.MoveItem(oldIndex, newIndex);

			if (!this._ignoreExternalChanges)
			{
				this._ignoreInternalChanges = true;
				this.Inner.Move(oldIndex, newIndex);
				this._ignoreInternalChanges = false;
			}
		}
	}
}
