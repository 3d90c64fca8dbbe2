/*
 * Represents hardware as a connector list that starts empty; both Equals overloads funnel into one
 * comparison of those lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Keysight.InstrumentServices.Common.Domain
{
	public class Uxm5G : IHardware, IEquatable<Uxm5G>
	{
		#region Constructors

		public Uxm5G()
		{
			this.Connectors = new List<Connector>();
		}

		#endregion

		#region Public Properties

		public List<Connector> Connectors { get; private set; }

		#endregion

		#region Public Methods

		public override bool Equals(object obj)
		{
			return Equals(obj as Uxm5G);
		}

		public bool Equals(Uxm5G other)
		{
			// Equality is order-sensitive: the same connectors in a different order compare
			// unequal, and a null or non-Uxm5G argument gives false.
			return other != null &&
				   this.Connectors.SequenceEqual(other.Connectors);
		}
		#endregion


	}
}
