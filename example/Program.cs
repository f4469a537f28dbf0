/*
 * Console run of the library. It writes a knowledge base's connection file into the folder given
 * as the only argument and reads that file back. It then prints the full connection string.
 * Finally it adds two entities to a collection owned by an entity type and prints the id each one
 * has after the add.
 */
using System;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Common.OwnedCollections;

namespace Example
{
	public class Program
	{
		private class EntityType : IEntityType
		{
			public Guid Key { get; } = Guid.NewGuid();
		}

		private class UdmEntity : IUdmEntity
		{
			public Guid Key { get; } = Guid.NewGuid();
			/// <summary>
			/// Starts at Int32.MinValue, so any other printed id was set by the collection's Add.
			/// </summary>
			public int Id { get; set; } = Int32.MinValue;
			public Guid TypeKey { get; private set; }
			public IEntityType Type { set { TypeKey = value.Key; } }
		}

		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- <folder>");
				return 1;
			}

			KBConnectionInfo info = new KBConnectionInfo { Directory = args[0], IntegratedSecurity = false, UserId = "sa", Password = "secret", StorePassword = true };
			info.SaveTo();
			KBConnectionInfo read = KBConnectionInfo.FromFile(System.IO.Path.Combine(info.Directory, KBConnectionInfo.INFO_FILENAME));
			Console.WriteLine(read.ConnectionStringFull);

			OwnedUdmEntityCollection entities = new OwnedUdmEntityCollection(new EntityType());
			foreach (UdmEntity entity in new[] { new UdmEntity(), new UdmEntity() })
			{
				entities.Add(entity);
				Console.WriteLine("entity id: " + entity.Id);
			}
			return 0;
		}
	}
}
