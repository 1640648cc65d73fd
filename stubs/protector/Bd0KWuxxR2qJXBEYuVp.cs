// Stands in for the protector's LicenseProvider Bd0KWuxxR2qJXBEYuVp.b5hrrjxtYD6rrdOgWZY on App
// ([LicenseProvider], checked by System.ComponentModel.LicenseManager.Validate in App.Main). What the protector
// checked is hidden; here the program's own licence check decides: a licence is granted only when
// LicenseOperator.IsLicenseValidate passes, else GetLicense refuses and LicenseManager.Validate throws.
using System;
using System.ComponentModel;
using raldevan.LicenseHelper;

namespace Bd0KWuxxR2qJXBEYuVp
{
	public class b5hrrjxtYD6rrdOgWZY : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			string reason;
			if (LicenseOperator.IsLicenseValidate(out reason))
				return new Granted(type);
			if (allowExceptions)
				throw new LicenseException(type, instance, string.IsNullOrEmpty(reason) ? "The licence could not be loaded." : reason);
			return null;
		}

		private sealed class Granted : License
		{
			private readonly Type type;

			public Granted(Type type)
			{
				this.type = type;
			}

			public override string LicenseKey => type.FullName;

			public override void Dispose()
			{
			}
		}
	}
}
