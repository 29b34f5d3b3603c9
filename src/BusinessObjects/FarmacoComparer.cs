using System.Collections.Generic;

namespace RentaZa.BusinessObjects
{
	/// <summary>
	/// Two drugs are the same when AIC and equivalence group code are both equal, the key of
	/// BackendManager.AddToFarmaciErogati.
	/// </summary>
	public class FarmacoComparer : IEqualityComparer<Farmaco>
	{
		public bool Equals(Farmaco x, Farmaco y)
		{
			if (x == null || y == null)
				return x == y;
			return x.AIC == y.AIC && x.CodiceGruppoDiEquivalenza == y.CodiceGruppoDiEquivalenza;
		}

		public int GetHashCode(Farmaco obj)
		{
			return (obj.AIC + "|" + obj.CodiceGruppoDiEquivalenza).GetHashCode();
		}
	}
}
