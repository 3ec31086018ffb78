/*
 * Holds EcardBase objects, where BringToFront moves one to the end of the list and BringToBack
 * moves it to index 0. Each mutating method is replaced by a version that locks on the collection
 * itself through Monitor. These methods are hidden with new, not overridden, so calls made through
 * a List<EcardBase> reference reach the unlocked base methods.
 */
namespace DataContract
{
	using System.Collections.Generic;
	using System.Threading;

	[System.Serializable]
	public class EcardCollection : List<EcardBase>
	{
		/// <summary>
		/// Переносит переданный объект на передний план
		/// </summary>
		public void BringToFront(EcardBase ecardObject)
		{
			// Monitor is reentrant, so the RemoveAt and Add calls below take this same lock again
			// without blocking.
			Monitor.Enter(this);
			if (Contains(ecardObject))
			{
				// An object that is not in the list leaves the order unchanged.
				RemoveAt(IndexOf(ecardObject));
				Add(ecardObject);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Переносит переданный объект на задний план
		/// </summary>
		public void BringToBack(EcardBase ecardObject)
		{
			Monitor.Enter(this);
			if (Contains(ecardObject))
			{
				RemoveAt(IndexOf(ecardObject));
				// Inserting at 0 shifts every other object up by one index.
				Insert(0, ecardObject);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Добавляет новый обьект
		/// </summary>
		public new void Add(EcardBase ecardObject)
		{
			Monitor.Enter(this);
			base.Add(ecardObject);
			Monitor.Exit(this);
		}

        /// <summary>
        /// Добавляет новые обьекты
        /// </summary>
        public new void AddRange(IEnumerable<EcardBase> ecardObjects)
        {
            Monitor.Enter(this);
            base.AddRange(ecardObjects);
            Monitor.Exit(this);
        }

		public new void Insert(int index, EcardBase ecardObject)
		{
			Monitor.Enter(this);
			base.Insert(index, ecardObject);
			Monitor.Exit(this);
		}

		public new void RemoveAt(int index)
		{
			Monitor.Enter(this);
			base.RemoveAt(index);
			Monitor.Exit(this);
		}

		public new void Remove(EcardBase ecardObject)
		{
			Monitor.Enter(this);
			base.Remove(ecardObject);
			Monitor.Exit(this);
		}

		public new void Clear()
		{
			Monitor.Enter(this);
			base.Clear();
			Monitor.Exit(this);
		}
	}
}
