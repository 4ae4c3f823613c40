/*
 * Map interfaces built on IDictionary that add iterator-based key lookup and range insertion.
 * ISortedMap adds a comparer and lower and upper bound searches by key.
 */
using System;
using System.Collections;


namespace System.util.collections
{
	public interface IMap : IContainer, ICloneable, IDictionary
	{
		k_Iterator FindKey(Object ak_Key);
		void Add(DictionaryEntry ar_Item);
		void Insert(k_Iterator ak_SrcBegin, k_Iterator ak_SrcEnd);
	}


	public interface ISortedMap : IMap
	{
		IComparer Comparer {
			get;
		}

		k_Iterator LowerBound(Object ak_Key);
		k_Iterator UpperBound(Object ak_Key);
	}
}
