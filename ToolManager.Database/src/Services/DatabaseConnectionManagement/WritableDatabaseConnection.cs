/*
 * Every write method here works the same way: it wraps its database work in a delegate that takes
 * an IDatabaseContext and hands that delegate to the inherited ExecuteDatabaseAction. Along with
 * the delegate it passes an error category (EDA for adds, EDR for deletes) and an entity error
 * code cast to int, and it returns the bool that ExecuteDatabaseAction gives back. Each set
 * overload queues every item and then calls SaveChanges once at the end. Deleting a tool or an
 * assembly first removes the dependent rows. Deleting a work material, manufacturer or grade first
 * resets the foreign ids that point at it to Guid.Empty. Adding a lookup item is skipped when an
 * item with the same ID is already returned by the matching inherited getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Errors;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
  /// <summary>
  /// Adds insert and delete operations on top of ReadableDatabaseConnection, whose
  /// GetManufacturers, GetCutParams, GetHolders, GetLatheHolders, GetTools and similar getters are
  /// used here for existence checks and reference clean-up.
  /// </summary>
  public class WritableDatabaseConnection : ReadableDatabaseConnection, IWriteableDatabaseConnection
  {

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="WritableDatabaseConnection"/> class.
    /// </summary>
    /// <param name="loggerFacade">The logger facade.</param>
    /// <param name="filepath">The filepath.</param>
    public WritableDatabaseConnection(Prism.Logging.ILoggerFacade loggerFacade, string filepath)
      : base(loggerFacade, filepath)
    {
    }

    #endregion

    #region IWriteableDatabaseConnection Members

    /// <summary>
    /// Adds the specified tool.
    /// </summary>
    /// <param name="entity">The tool.</param>
    public bool Add(TlToolMill entity)
    {
      // The delegate is only built here. The context it works on is supplied when
      // ExecuteDatabaseAction invokes it. Milling tools are added to the TlAssemblyItems set.
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlAssemblyItems.AddObject(entity);
        // Nothing reaches the database until this SaveChanges call on the same context that
        // received AddObject.
        context.SaveChanges();
      };

      // The Tool error code with the EDA category identifies a failed tool insert. The method's
      // result is whatever ExecuteDatabaseAction returns.
      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Tool);
    }

    /// <summary>
    /// Adds the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    public bool Add(IEnumerable<TlToolMill> entitySet)
    {
      // The captured sequence is enumerated only when the delegate runs, so a lazily built
      // sequence is evaluated at that point and not when Add is called.
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // Every tool is queued before the single SaveChanges below, so one commit covers the whole
        // set. An empty set still reaches SaveChanges, just with nothing queued.
        foreach (TlToolMill entity in entitySet)
        {
          context.TlAssemblyItems.AddObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Tool);
    }

    /// <summary>
    /// Deletes the specified tool.
    /// </summary>
    /// <param name="entity">The tool.</param>
    public bool Delete(TlToolMill entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // The coolant and operation parameters are marked for deletion before the tool, all in the
        // same SaveChanges. A tool without operation parameters, or with parameters but no
        // coolant, skips those steps and only the tool is removed.
        if (entity.TlOpParams != null)
        {
          if (entity.TlOpParams.TlCoolant != null)
          {
            context.DeleteObject(entity.TlOpParams.TlCoolant);
          }
          context.DeleteObject(entity.TlOpParams);
        }
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      // Deletes report under EDR, while adds report under EDA, both with the Tool code.
      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Tool);
    }

    /// <summary>
    /// Deletes the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    public bool Delete(IEnumerable<TlToolMill> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // Each tool in the set goes through the same coolant, parameters, tool order as the single
        // delete. One SaveChanges after the loop commits them all.
        foreach (TlToolMill entity in entitySet)
        {
          if (entity.TlOpParams != null)
          {
            if (entity.TlOpParams.TlCoolant != null)
            {
              context.DeleteObject(entity.TlOpParams.TlCoolant);
            }
            context.DeleteObject(entity.TlOpParams);
          }
          context.DeleteObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Tool);
    }

    /// <summary>
    /// Adds the specified holder.
    /// </summary>
    /// <param name="entity">The holder.</param>
    public bool Add(TlHolder entity)
    {
      // Holders share the TlAssemblyItems set with tools and use the Holder error number.
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlAssemblyItems.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Holder);
    }

    /// <summary>
    /// Adds the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    public bool Add(IEnumerable<TlHolder> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlHolder entity in entitySet)
        {
          context.TlAssemblyItems.AddObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Holder);
    }

    /// <summary>
    /// Deletes the specified holder.
    /// </summary>
    /// <param name="entity">The holder.</param>
    public bool Delete(TlHolder entity)
    {
      // Holders are deleted on their own. No dependent rows are removed here, unlike the tool
      // delete.
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Holder);
    }

    /// <summary>
    /// Deletes the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    public bool Delete(IEnumerable<TlHolder> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // All holders are marked, then one SaveChanges commits them.
        foreach (TlHolder entity in entitySet)
        {
          context.DeleteObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Holder);
    }

    /// <summary>
    /// Adds the specified assembly.
    /// </summary>
    /// <param name="entity">The assembly.</param>
    public bool Add(TlAssembly entity)
    {
      // Assemblies go into their own TlAssemblies set and use the Assembly error number.
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // Assemblies go into their own TlAssemblies set and use the Assembly error code.
        context.TlAssemblies.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Assembly);
    }

    /// <summary>
    /// Adds the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    public bool Add(IEnumerable<TlAssembly> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlAssembly entity in entitySet)
        {
          // All assemblies are queued before one SaveChanges.
          context.TlAssemblies.AddObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Assembly);
    }

    /// <summary>
    /// Deletes the specified assembly.
    /// </summary>
    /// <param name="entity">The assembly.</param>
    public bool Delete(TlAssembly entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // The loop reads element 0 on each pass instead of running a foreach, because the
        // collection is expected to shrink while it is processed. It ends only when deleting a
        // component also removes that component from TlAssemblyComponents; otherwise Count would
        // never reach 0.
        while (entity.TlAssemblyComponents.Count > 0)
        {
          TlAssemblyComponent assemblyComponent = entity.TlAssemblyComponents.ElementAt(0);
          // The component's ParentItem decides what else is removed. A milling tool loses its
          // coolant and operation parameters and then itself. A holder is simply deleted. Any
          // other parent type is left alone, and only the component row goes.
          if (assemblyComponent.ParentItem is TlToolMill)
          {
            TlToolMill toolMill = (TlToolMill) (assemblyComponent.ParentItem);
            if (toolMill.TlOpParams != null)
            {
              if (toolMill.TlOpParams.TlCoolant != null)
              {
                context.DeleteObject(toolMill.TlOpParams.TlCoolant);
              }
              context.DeleteObject(toolMill.TlOpParams);
            }
            context.DeleteObject(toolMill);
          }
          else if (assemblyComponent.ParentItem is TlHolder)
          {
            context.DeleteObject(assemblyComponent.ParentItem);
          }
          // The component is deleted whatever its parent was, so each pass shrinks the collection
          // by one. For example, an assembly with a holder component and a tool component takes
          // two passes: first the holder and its component, then the coolant, parameters, tool and
          // component.
          context.DeleteObject(assemblyComponent);
        }
        // The assembly itself is marked last, after all its components, and a single SaveChanges
        // commits the whole cascade.
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Assembly);
    }

    /// <summary>
    /// Deletes the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    public bool Delete(IEnumerable<TlAssembly> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlAssembly entity in entitySet)
        {
          // Each assembly in the set is emptied with the same first-element loop and then deleted.
          // Nothing is saved until every assembly has been processed.
          while (entity.TlAssemblyComponents.Count > 0)
          {
            TlAssemblyComponent assemblyComponent = entity.TlAssemblyComponents.ElementAt(0);
            if (assemblyComponent.ParentItem is TlToolMill)
            {
              TlToolMill toolMill = (TlToolMill) (assemblyComponent.ParentItem);
              if (toolMill.TlOpParams != null)
              {
                if (toolMill.TlOpParams.TlCoolant != null)
                {
                  context.DeleteObject(toolMill.TlOpParams.TlCoolant);
                }
                context.DeleteObject(toolMill.TlOpParams);
              }
              context.DeleteObject(toolMill);
            }
            else if (assemblyComponent.ParentItem is TlHolder)
            {
              context.DeleteObject(assemblyComponent.ParentItem);
            }
            context.DeleteObject(assemblyComponent);
          }
          context.DeleteObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Assembly);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlWorkMaterial entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // Work materials are added to the TlMaterials set, which tool materials also use further
        // down.
        context.TlMaterials.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.WorkMaterial);
    }

    /// <summary>
    /// Adds the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    /// <returns>
    /// 	<c>true</c> if successful; otherwise <c>false</c>.
    /// </returns>
    public bool Add(IEnumerable<TlWorkMaterial> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlWorkMaterial entity in entitySet)
        {
          context.TlMaterials.AddObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.WorkMaterial);
    }

    /// <summary>
    /// Deletes the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Delete(TlWorkMaterial entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // The cut parameters are queried from the context on each call, so the match is against
        // stored rows by material ID rather than against an in-memory list.
        var cutParams = context.TlCutParams.Where(c => c.TlWorkMaterialID == entity.ID);
        if (cutParams.Any())
        {
          foreach (var paramModel in cutParams)
          {
            // Matching cut parameters are kept but unlinked from the material by setting the id to
            // Guid.Empty. That change is committed by the same SaveChanges as the deletion.
            paramModel.TlWorkMaterialID = Guid.Empty;
          }
        }
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.WorkMaterial);
    }

    /// <summary>
    /// Deletes the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    /// <returns>
    /// 	<c>true</c> if successful; otherwise <c>false</c>.
    /// </returns>
    public bool Delete(IEnumerable<TlWorkMaterial> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlWorkMaterial entity in entitySet)
        {
          // Each material clears its own referencing cut parameters before it is marked. All of
          // these changes wait for the one SaveChanges after the loop.
          var cutParams = context.TlCutParams.Where(c => c.TlWorkMaterialID == entity.ID);
          if (cutParams.Any())
          {
            foreach (var paramModel in cutParams)
            {
              paramModel.TlWorkMaterialID = Guid.Empty;
            }
          }
          context.DeleteObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.WorkMaterial);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlCutParam entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // Cut parameters have their own set and error code.
        context.TlCutParams.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.CutParam);
    }

    /// <summary>
    /// Adds the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    /// <returns>
    /// 	<c>true</c> if successful; otherwise <c>false</c>.
    /// </returns>
    public bool Add(IEnumerable<TlCutParam> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlCutParam entity in entitySet)
        {
          context.TlCutParams.AddObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.CutParam);
    }

    /// <summary>
    /// Deletes the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Delete(TlCutParam entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.CutParam);
    }

    /// <summary>
    /// Deletes the specified entity set.
    /// </summary>
    /// <param name="entitySet">The entity set.</param>
    /// <returns>
    /// 	<c>true</c> if successful; otherwise <c>false</c>.
    /// </returns>
    public bool Delete(IEnumerable<TlCutParam> entitySet)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        foreach (TlCutParam entity in entitySet)
        {
          // Plain deletes with no clean-up of other rows. One commit after the loop.
          context.DeleteObject(entity);
        }
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.CutParam);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlManufacturer entity)
    {
      // If a manufacturer with the same ID is already listed by the inherited getter, the method
      // returns true without writing, so adding a duplicate counts as success. The same check
      // appears in the grade, operation type, operation group, tool material and coolant adds
      // below.
      var search = GetManufacturers(false);
      bool exists = search.Any(item => item.ID == entity.ID);
      if (exists)
      {
        return true;
      }

      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlManufacturers.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.Manufacturer);
    }

    /// <summary>
    /// Deletes the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Delete(TlManufacturer entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // The clean-up here works through the inherited getters and this class's own SaveChanges,
        // not through the context parameter. Each group that has matches (cut parameters, holders,
        // lathe holders, tools, in that order) is reset to Guid.Empty and saved separately before
        // the manufacturer is deleted.
        var cutParamsForManufacturer = GetCutParams(false).FindAll(c => c.TlManufacturerID == entity.ID);
        if (cutParamsForManufacturer.Any())
        {
          foreach (var cutParam in cutParamsForManufacturer)
          {
            cutParam.TlManufacturerID = Guid.Empty;
          }
          // This nested SaveChanges runs its own ExecuteDatabaseAction under EDC with code 500,
          // and the count it returns is discarded. For example, a manufacturer used by two cut
          // parameters and one tool leads to two of these saves (cut parameters, then tools); the
          // holder groups with no matches cause none.
          SaveChanges();
        }
        var holderForManufacturer = GetHolders(false).FindAll(c => c.TlManufacturerID == entity.ID);
        if (holderForManufacturer.Any())
        {
          foreach (var holder in holderForManufacturer)
          {
            holder.TlManufacturerID = Guid.Empty;
          }
          SaveChanges();
        }
        var holderLatheForManufacturer = GetLatheHolders(false).FindAll(c => c.TlManufacturerID == entity.ID);
        if (holderLatheForManufacturer.Any())
        {
          foreach (var holder in holderLatheForManufacturer)
          {
            holder.TlManufacturerID = Guid.Empty;
          }
          SaveChanges();
        }
        var toolmillForManufacturer = GetTools(false).FindAll(c => c.TlManufacturerID == entity.ID);
        if (toolmillForManufacturer.Any())
        {
          foreach (var toolmill in toolmillForManufacturer)
          {
            toolmill.TlManufacturerID = Guid.Empty;
          }
          SaveChanges();
        }
        // The manufacturer is removed through the passed context only after every reference found
        // above has been cleared.
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.Manufacturer);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlToolGrade entity)
    {
      var search = GetToolGrades(false);
      bool exists = search.Any(item => item.ID == entity.ID);
      if (exists)
      {
        return true;
      }

      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlToolGrades.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.ToolGrade);
    }

    /// <summary>
    /// Deletes the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Delete(TlToolGrade entity)
    {
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // Cut parameters refer to the grade through TlToolGradeID, while tools use TlGradeID. Each
        // matching group is reset and saved on its own before the grade is deleted.
        var cutParamsForGrade = GetCutParams(false).FindAll(c => c.TlToolGradeID == entity.ID);
        if (cutParamsForGrade.Any())
        {
          foreach (var cutParam in cutParamsForGrade)
          {
            cutParam.TlToolGradeID = Guid.Empty;
          }
          SaveChanges();
        }
        // Tool references are cleared after the cut parameters, and the grade delete follows in
        // the context's final SaveChanges.
        var toolmillForGrade = GetTools(false).FindAll(c => c.TlGradeID == entity.ID);
        if (toolmillForGrade.Any())
        {
          foreach (var toolmill in toolmillForGrade)
          {
            toolmill.TlGradeID = Guid.Empty;
          }
          SaveChanges();
        }
        context.DeleteObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDR, (int)DatabaseEntityErrorCode.ToolGrade);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlOpType entity)
    {
      // An operation type already listed with the same ID is treated as added, and the method
      // returns true without writing.
      var search = GetOperationTypes(false);
      bool exists = search.Any(item => item.ID == entity.ID);
      if (exists)
      {
        return true;
      }

      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlOpTypes.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.OperationType);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlOpGroup entity)
    {
      // Same duplicate-ID short circuit as above, this time checked against the operation groups.
      var search = GetOperationGroups(false);
      bool exists = search.Any(item => item.ID == entity.ID);
      if (exists)
      {
        return true;
      }

      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlOpGroups.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.OperationGroup);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlToolMaterial entity)
    {
      // Tool materials are checked against GetToolMaterials, but they are stored in the same
      // TlMaterials set as work materials and report under the ToolMaterial code.
      var search = GetToolMaterials(false);
      bool exists = search.Any(item => item.ID == entity.ID);
      if (exists)
      {
        return true;
      }
      
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlMaterials.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.ToolMaterial);
    }

    /// <summary>
    /// Adds the specified entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public bool Add(TlCoolant entity)
    {
      // Coolants are checked by ID the same way and then go into TlCoolants under the ToolCoolant
      // code.
      var search = GetCoolants(false);
      bool exists = search.Any(item => item.ID == entity.ID);
      if (exists)
      {
        return true;
      }
      
      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        context.TlCoolants.AddObject(entity);
        context.SaveChanges();
      };

      return ExecuteDatabaseAction(action, DatabaseErrorCategory.EDA, (int)DatabaseEntityErrorCode.ToolCoolant);
    }

    /// <summary>
    /// Saves all pending database changes.
    /// </summary>
    public int SaveChanges(int errorCodeBase = 0)
    {
      // The delegate writes the count into this captured local. It stays 0 if the delegate never
      // runs or fails before the assignment.
      int numChanges = 0;

      Action<IDatabaseContext> action = delegate(IDatabaseContext context)
      {
        // This call commits through GetDatabaseContext() instead of the context passed to the
        // delegate. For example, three pending changes give a count of 3.
        numChanges = GetDatabaseContext().SaveChanges();
      };

      // The category is always EDC and the code always 500. The bool from ExecuteDatabaseAction is
      // dropped, so callers see only the change count.
      ExecuteDatabaseAction(action, DatabaseErrorCategory.EDC, 500);

      return numChanges;
    }

    #endregion
  }
}
