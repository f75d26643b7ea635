/*
 * Attribute with no members, so only its presence on a target carries meaning.
 */
using System;

namespace braneTra.Common
{
    public class SkipGlobalActionFilterAttribute : Attribute
    {
    }
}
