using System.Reflection;

namespace Jalnora.Common
{
	/// <summary>
	/// Name and version of the product, read from this assembly's attributes.
	/// </summary>
	public class ProductVersionHelper
	{
		public static readonly ProductVersionHelper Info = new ProductVersionHelper();

		/// <summary>
		/// Set by the hosting server program.
		/// </summary>
		public static bool IsGXserver { get; set; }

		private ProductVersionHelper()
		{
		}

		public string FullVersionName
		{
			get { return typeof(ProductVersionHelper).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product; }
		}

		public string Version
		{
			get { return typeof(ProductVersionHelper).Assembly.GetName().Version.ToString(); }
		}
	}
}
