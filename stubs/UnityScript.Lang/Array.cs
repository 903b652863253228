// Stands in for UnityScript.Lang.Array of the UnityScript runtime (no registry serves it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array : IList
	{
		private readonly List<object> items = new List<object>();

		public Array()
		{
		}

		public Array(params object[] values)
		{
			if (values != null)
			{
				items.AddRange(values);
			}
		}

		// A string is one item (match3 starts a chain's names with new Array(gemName)).
		public Array(IEnumerable values)
		{
			if (values is string)
			{
				items.Add(values);
			}
			else if (values != null)
			{
				foreach (object v in values)
				{
					items.Add(v);
				}
			}
		}

		public static implicit operator Array(System.Array values)
		{
			return values == null ? null : new Array((IEnumerable)values);
		}

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				if (index < 0)
				{
					throw new ArgumentOutOfRangeException("index", index, "negative Array index");
				}
				while (items.Count <= index)
				{
					items.Add(null);
				}
				items[index] = value;
			}
		}

		public int length
		{
			get { return items.Count; }
		}

		public int Push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public int push(object value)
		{
			return Push(value);
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		public void Clear()
		{
			items.Clear();
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		// Ascending: nulls first, then numbers by value (int and float mixed), then strings
		// (ordinal), then the rest by their own IComparable or by type name.
		public Array Sort()
		{
			items.Sort(CompareItems);
			return this;
		}

		private static int CompareItems(object a, object b)
		{
			int ra = SortGroup(a), rb = SortGroup(b);
			if (ra != rb)
			{
				return ra.CompareTo(rb);
			}
			switch (ra)
			{
				case 0:
					return 0;
				case 1:
					return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
				case 2:
					return string.CompareOrdinal((string)a, (string)b);
			}
			if (a.GetType() == b.GetType() && a is IComparable c)
			{
				return c.CompareTo(b);
			}
			return string.CompareOrdinal(a.GetType().FullName, b.GetType().FullName);
		}

		private static int SortGroup(object o)
		{
			if (o == null)
			{
				return 0;
			}
			switch (Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return o.GetType().IsEnum ? 3 : 1;
				case TypeCode.String:
					return 2;
			}
			return 3;
		}

		int ICollection.Count
		{
			get { return items.Count; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return ((ICollection)items).SyncRoot; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		int IList.Add(object value)
		{
			items.Add(value);
			return items.Count - 1;
		}

		bool IList.Contains(object value)
		{
			return items.Contains(value);
		}

		int IList.IndexOf(object value)
		{
			return items.IndexOf(value);
		}

		void IList.Insert(int index, object value)
		{
			items.Insert(index, value);
		}

		void IList.Remove(object value)
		{
			items.Remove(value);
		}

		void ICollection.CopyTo(System.Array array, int index)
		{
			((ICollection)items).CopyTo(array, index);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
