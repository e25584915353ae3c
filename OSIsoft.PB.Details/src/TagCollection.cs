/*
 * Stores TagDetails in a CollectionBase list hidden from COM, with a read-only indexer that casts
 * entries back.
 */
using System.Runtime.InteropServices;
using OSIsoft.PB.Utilities;

[ComVisible(false)]
public class TagCollection : System.Collections.CollectionBase
{
	public void Add(TagDetails aTag) 
	{
		List.Add(aTag); 
	}
	public TagDetails this[int Index]
	{
		get
		{
			return (TagDetails) List[Index];
		}
	}
}
