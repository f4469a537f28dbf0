/*
 * Tests the typed and owned collections, using Item as every kind of element. The typed ones must
 * keep insertion order, turn dirty on add, and clear through their interface's Dirty setter. The
 * owned ones must link only items whose owner keys differ from their own, setting each owner once.
 * They must also number new and reowned items after the highest id seen.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Layers.Common.OwnedCollections;
using Xunit;

namespace Jalnora.Udm.Layers.Common.Tests
{
	public class CollectionTests
	{
		/// <summary>
		/// Fixed owners shared by every case, so Owned can pre-fill an item's keys with exactly the
		/// keys these owners would set.
		/// </summary>
		private readonly Item m_model = new Item();
		private readonly Item m_entity = new Item();
		private readonly Item m_fromEntity = new Item();
		private readonly Item m_version = new Item();
		private readonly Item m_type = new Item();

		/// <summary>
		/// Casting through object lets one generic helper feed Items to any
		/// BaseCollection&lt;T&gt;; the cast throws at run time if T is not an interface that Item
		/// implements.
		/// </summary>
		private static void AddThenClearDirty<T>(BaseCollection<T> collection, Action<BaseCollection<T>> clear)
		{
			Item first = new Item(), second = new Item();
			Assert.False(collection.Dirty);
			collection.Add((T)(object)first);
			// Inserting at 0 after Add must give the order second, first, showing that the index
			// passed to InsertItem is kept.
			collection.Insert(0, (T)(object)second);
			Assert.Equal(new object[] { second, first }, new object[] { collection[0], collection[1] });
			// Collection<T>.Add and Insert both go through InsertItem, so either call alone would
			// set Dirty.
			Assert.True(collection.Dirty);
			// The lambda only sets false through the interface; if that setter did not reach
			// BaseCollection's flag, the next assert fails.
			clear(collection);
			Assert.False(collection.Dirty);
		}

		[Fact]
		public void TypedCollectionsHoldItemsAndClearDirtyThroughTheirInterface()
		{
			// Each line pairs a typed collection with the interface whose write-only Dirty it must
			// implement.
			AddThenClearDirty(new EntityPropertyCollection(), c => ((IEntityPropertyCollection)c).Dirty = false);
			AddThenClearDirty(new EntityTypeCollection(), c => ((IEntityTypeCollection)c).Dirty = false);
			AddThenClearDirty(new EntityVersionCollection(), c => ((IEntityVersionCollection)c).Dirty = false);
			AddThenClearDirty(new EntityVersionCompositionCollection(), c => ((IEntityVersionCompositionCollection)c).Dirty = false);
			AddThenClearDirty(new ModelCrossReferenceCollection(), c => ((IModelCrossReferenceCollection)c).Dirty = false);
			AddThenClearDirty(new ModelEntityHistoryCollection(), c => ((IModelEntityHistoryCollection)c).Dirty = false);
			AddThenClearDirty(new ModelEntityOutputCollection(), c => ((IModelEntityOutputCollection)c).Dirty = false);
			AddThenClearDirty(new ModelEntityToTableCollection(), c => ((IModelEntityToTableCollection)c).Dirty = false);
			AddThenClearDirty(new ModelEntityVersionCollection(), c => ((IModelEntityVersionCollection)c).Dirty = false);
			AddThenClearDirty(new StateCollection(), c => ((IStateCollection)c).Dirty = false);
			AddThenClearDirty(new UdmEntityCollection(), c => ((IUdmEntityCollection)c).Dirty = false);
			AddThenClearDirty(new UdmModelCollection(), c => ((IUdmModelCollection)c).Dirty = false);
		}

		/// <summary>
		/// Builds an item whose every owner key already equals one of the fixture owners' keys,
		/// with both numbering fields set to id, so an owned collection meets it as already its
		/// own.
		/// </summary>
		private Item Owned(int id)
		{
			return new Item
			{
				Id = id, HistoryEntryId = id, TypeKey = m_type.Key, UdmModelKey = m_model.Key, UdmEntityKey = m_entity.Key,
				ToEntityKey = m_entity.Key, FromEntityKey = m_fromEntity.Key, EntityVersionKey = m_version.Key, ComponentEntityVersionKey = m_version.Key
			};
		}

		[Fact]
		public void OwnedCollectionsLinkItemsWhoseKeysDifferAndLeaveTheirOwnAlone()
		{
			(Func<Action<Item>> collection, int owners)[] cases =
			{
				(() => new OwnedEntityPropertyCollection(m_model, m_entity).Add, 2),
				(() => new OwnedEntityVersionCollection(m_entity).Add, 1),
				(() => new OwnedEntityVersionCompositionCollection(m_version).Add, 1),
				(() => new OwnedModelCrossReferenceCollection(m_model, m_entity, m_fromEntity).Add, 3),
				(() => new OwnedModelEntityHistoryCollection(m_model, m_entity).Add, 2),
				(() => new OwnedModelEntityOutputCollection(m_model, m_version).Add, 2),
				(() => new OwnedModelEntityToTableCollection(m_model, m_entity).Add, 2),
				(() => new OwnedModelEntityVersionCollection(m_model).Add, 1),
				(() => new OwnedUdmEntityCollection(m_type).Add, 1),
			};
			foreach ((Func<Action<Item>> collection, int owners) in cases)
			{
				// Calling the factory inside the loop gives each case a new collection, so earlier
				// adds cannot change the result.
				Action<Item> add = collection();
				// stranger has the same ids as own but all owner keys Guid.Empty, so only the keys
				// tell the two apart.
				Item own = Owned(5), stranger = new Item { Id = 5, HistoryEntryId = 5 };
				add(own);
				add(stranger);
				// own's keys already match, so no owner setter may run on it; stranger must get
				// each owner once, for example three for the cross reference collection.
				Assert.Equal(0, own.OwnersSet);
				Assert.Equal(owners, stranger.OwnersSet);
				// Keys a collection does not own stay Guid.Empty on stranger, so each slot must be
				// empty or equal to own's slot, which holds the fixture owners' keys.
				Guid[] expected = { own.TypeKey, own.UdmModelKey, own.UdmEntityKey, own.ToEntityKey, own.FromEntityKey, own.EntityVersionKey, own.ComponentEntityVersionKey };
				Guid[] linked = { stranger.TypeKey, stranger.UdmModelKey, stranger.UdmEntityKey, stranger.ToEntityKey, stranger.FromEntityKey, stranger.EntityVersionKey, stranger.ComponentEntityVersionKey };
				for (int i = 0; i < expected.Length; i++)
				{
					Assert.True(linked[i] == Guid.Empty || linked[i] == expected[i]);
				}
			}
		}

		[Fact]
		public void OwnedCollectionsNumberNewAndReownedItemsAfterTheHighestId()
		{
			(Func<Action<Item>> collection, Func<Item, int> id)[] cases =
			{
				(() => new OwnedEntityVersionCollection(m_entity).Add, i => i.Id),
				(() => new OwnedUdmEntityCollection(m_type).Add, i => i.Id),
				(() => new OwnedModelEntityHistoryCollection(m_model, m_entity).Add, i => i.HistoryEntryId),
			};
			foreach ((Func<Action<Item>> collection, Func<Item, int> id) in cases)
			{
				Action<Item> add = collection();
				// three and seven are already owned with ids 3 and 7; fresh has no id
				// (Int32.MinValue); stranger reuses id 3 but has no owner keys.
				Item three = Owned(3), seven = Owned(7), fresh = new Item(), stranger = new Item { Id = 3, HistoryEntryId = 3 };
				add(three);
				add(seven);
				add(fresh);
				add(stranger);
				// Owned items keep 3 and 7 whatever the add order. fresh gets 8, one past the
				// highest, 7. stranger's duplicate 3 is replaced by 9 when it is reowned. The id
				// selector reads HistoryEntryId for the history collection.
				Assert.Equal(new[] { 3, 7, 8, 9 }, new[] { id(three), id(seven), id(fresh), id(stranger) });
			}
		}
	}
}
