// Stand-in for the Apache Thrift runtime (Thrift.Collections.THashSet): the set type of Thrift's set fields.
using System.Collections.Generic;

namespace Thrift.Collections
{
	public class THashSet<T> : HashSet<T>
	{
	}
}
