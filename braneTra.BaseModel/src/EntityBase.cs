/*
 * Abstract entity base that exposes its EntityAspect through Wrap, an empty overridable
 * property-change hook, and a shallow Clone.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using IdeaBlade.EntityModel;
using IdeaBlade.Aop;

namespace braneTra.BaseModel
{
   [DataContract(IsReference = true)]
   [ProvideEntityAspect]
   public abstract class EntityBase
   {
      [Display(AutoGenerateField = false)]
      public EntityAspect EntityAspect
      {
         get { return EntityAspect.Wrap(this); } 
      }

      public virtual void OnPropertyChanged(PropertyChangedEventArgs e) { }

      /// <summary>A detached copy of the entity's values; related lists are shared, not copied.</summary>
      public virtual EntityBase Clone()
      {
         // MemberwiseClone runs no constructor and copies only field values, so reference-typed
         // members point to the same objects as the original.
         return (EntityBase)MemberwiseClone();
      }
	}
}
