// Stand-in for DevForce's Entity base class: an entity that hands out its EntityAspect.
namespace IdeaBlade.EntityModel
{
    public abstract class Entity
    {
        public EntityAspect EntityAspect => EntityAspect.Wrap(this);
    }
}
