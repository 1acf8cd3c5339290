/*
 * Typed list of IconPanelItem that raises Change after an insert, a removal or a Clear, and
 * forwards each held item's PropertyChange through ElementChange with the item as sender. Items
 * are subscribed in OnInsertComplete and unsubscribed when removed or cleared, so a listener on
 * the collection hears only from current members.
 */
namespace UIComponents
{
	using System;
	using System.Collections;

	/// <summary>
	/// The items of an IconPanel. Change is raised when items come or go; ElementChange hands on
	/// the property changes of every item held, with the item as sender.
	/// </summary>
	public class IconPanelItemCollection : CollectionBase
	{
		#region Class Members
		private EventHandler changeListeners;
		private IconPanelItem.PropertyChangeEventHandler elementChangeListeners;
		#endregion Class Members

		#region Public Methods
		public IconPanelItem this[int index] {
			get {
				return (IconPanelItem)List[index];
			}
		}

		public int Add(IconPanelItem item) {
			return List.Add(item);
		}

		public void AddRange(IconPanelItem[] items) {
			foreach (IconPanelItem item in items) {
				Add(item);
			}
		}

		/// <summary>
		/// Counts the items whose Visible is true at the time of the call; an empty collection
		/// gives 0.
		/// </summary>
		public int VisibleCount {
			get {
				int count = 0;
				foreach (IconPanelItem item in List) {
					if (item.Visible) {
						count++;
					}
				}
				return count;
			}
		}
		#endregion Public Methods

		#region Events
		public event EventHandler Change {
			add {
				changeListeners += value;
			}
			remove {
				changeListeners -= value;
			}
		}

		public event IconPanelItem.PropertyChangeEventHandler ElementChange {
			add {
				elementChangeListeners += value;
			}
			remove {
				elementChangeListeners -= value;
			}
		}

		protected virtual void OnChange() {
			if (changeListeners != null) {
				changeListeners(this, EventArgs.Empty);
			}
		}

		private void item_PropertyChange(object sender, IconPanelItem.PropertyChangeEventArgs e) {
			if (elementChangeListeners != null) {
				elementChangeListeners(sender, e);
			}
		}
		#endregion Events

		#region CollectionBase Overrides
		protected override void OnInsertComplete(int index, object value) {
			((IconPanelItem)value).PropertyChange += new IconPanelItem.PropertyChangeEventHandler(item_PropertyChange);
			OnChange();
		}

		/// <summary>
		/// Removing a freshly built delegate detaches the one added on insert, because delegates
		/// compare equal by target and method.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value) {
			((IconPanelItem)value).PropertyChange -= new IconPanelItem.PropertyChangeEventHandler(item_PropertyChange);
			OnChange();
		}

		/// <summary>
		/// CollectionBase.Clear does not call OnRemoveComplete for each element, so the items are
		/// detached here, before the list is emptied, while they can still be enumerated.
		/// </summary>
		protected override void OnClear() {
			foreach (IconPanelItem item in List) {
				item.PropertyChange -= new IconPanelItem.PropertyChangeEventHandler(item_PropertyChange);
			}
		}

		protected override void OnClearComplete() {
			OnChange();
		}
		#endregion CollectionBase Overrides
	}
}
