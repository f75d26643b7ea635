using System.ComponentModel.DataAnnotations;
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
	}
}
