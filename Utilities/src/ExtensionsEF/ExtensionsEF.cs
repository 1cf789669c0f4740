/*
 * Extension methods for Entity Framework objects that load related ends on demand, ask the store
 * whether an entity still has related rows, and delete only attached entities.
 * HasDependenciesExclude looks only at ends already loaded, so calling EnsureLoaded first widens
 * what it checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Data.Metadata.Edm;
using System.Data.Objects;

namespace Utilities.ExtensionsEF
{
	public static class ExtensionsEF
	{
		public static void EnsureLoaded(this EntityReference end)
		{
			if (!end.IsLoaded)
			{
				end.Load();
			}
		}

		public static void EnsureLoaded(this EntityObject entity)
		{
			// Added and Detached entities are returned from unchanged, so no Load is tried on
			// them.
			if (entity.EntityState == EntityState.Added || entity.EntityState == EntityState.Detached) return;

			foreach (var end in ((IEntityWithRelationships)entity).RelationshipManager.GetAllRelatedEnds())
			{
				if (!end.IsLoaded)
				{
					end.Load();
				}
			}
		}

		public static void EnsureLoaded<T>(this IEnumerable<T> entities)
			where T : EntityObject
		{
			foreach (var entity in entities)
			{
				entity.EnsureLoaded();
			}
		}

		public static bool HasDependencies(this IEntityWithRelationships entity) { return HasDependenciesExclude(entity); }
		public static bool HasDependenciesExclude(this IEntityWithRelationships entity, params string[] excludeRelationshipNames)
		{
			foreach (var end in entity.RelationshipManager.GetAllRelatedEnds())
			{
				// Excluded names must match RelationshipName exactly, and unloaded ends are
				// skipped rather than queried.
				if (excludeRelationshipNames.Contains(end.RelationshipName) || !end.IsLoaded) continue;

				var sourceRole = end.RelationshipSet.ElementType.RelationshipEndMembers.First(r => r.Name == end.SourceRoleName);
				var targetRole = end.RelationshipSet.ElementType.RelationshipEndMembers.First(r => r.Name == end.TargetRoleName);
				// A Many source with a non-Many target reaches at most one related entity, so that
				// end is not counted as a dependency.
				if (sourceRole.RelationshipMultiplicity == RelationshipMultiplicity.Many
					&& targetRole.RelationshipMultiplicity != RelationshipMultiplicity.Many) continue;

				var query = end.CreateSourceQuery();
				// Any() on the source query runs a store query, so each remaining end costs one
				// round trip.
				if (query.Cast<object>().Any()) return true;
			}

			return false;
		}

		public static bool HasDependencies<T>(this EntityCollection<T> coll) where T : class, IEntityWithRelationships
		{
			return coll.Any(t => t.HasDependencies());
		}

		// returns true if deleted, false if the object is detached
		public static bool DeleteIfPossible(this EntityObject obj, ObjectContext context)
		{
			if (obj.EntityState != EntityState.Detached)
			{
				context.DeleteObject(obj);
				return true;
			}

			return false;
		}
	}
}
