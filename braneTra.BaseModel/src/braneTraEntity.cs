using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using IdeaBlade.EntityModel;
using IdeaBlade.Aop;

namespace braneTra.BaseModel
{
   [ProvideEntityAspect]
   public abstract class braneTraEntity : EntityBase
   {
        private int? _concurrencyID;

		[DataMember]
		[Column("intConcurrencyID")]
		[ConcurrencyCheck]
		[ConcurrencyStrategy(ConcurrencyStrategy.AutoIncrement)]
        public int? intConcurrencyID
        {
			get { return this._concurrencyID; }
			set { this._concurrencyID = value; }
		}

		/// <summary>Woven entities rebuild their aspects here; it runs again for an entity that was deserialized, not constructed.</summary>
		protected virtual void InitializeAspects() { }

		/// <summary>The copy gets aspects of its own, so its sets are tracked apart from this entity.</summary>
		public override EntityBase Clone()
		{
			var copy = (braneTraEntity)base.Clone();
			copy.InitializeAspects();
			return copy;
		}

		[OnDeserializing]
		private void OnDeserializing(StreamingContext context) { InitializeAspects(); }
	}
}
