using System;

namespace UndoRedo
{
	/// <summary>
	/// A stack of fixed capacity: pushing onto a full stack drops its oldest item.
	/// </summary>
	public class RoundStack<T>
	{
		private T[] _items;
		private int _top;		// index the next Push writes to
		private int _count;

		public RoundStack(int capacity)
		{
			_items = new T[capacity];
		}

		public int Count
		{
			get { return _count; }
		}

		public void Push(T item)
		{
			_items[_top] = item;
			_top = (_top + 1) % _items.Length;
			if (_count < _items.Length)
				_count++;
		}

		public T Pop()
		{
			T item = Peek();
			_top = (_top + _items.Length - 1) % _items.Length;
			_items[_top] = default(T);
			_count--;
			return item;
		}

		public T Peek()
		{
			if (_count == 0)
				throw new InvalidOperationException("The stack is empty.");
			return _items[(_top + _items.Length - 1) % _items.Length];
		}

		public void Clear()
		{
			Array.Clear(_items, 0, _items.Length);
			_top = 0;
			_count = 0;
		}
	}
}
