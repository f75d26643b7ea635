/*
 * Applies required and default settings to a control passed as an untyped Object.
 */
using System;

namespace braneTra.Common
{
    public interface IControlSettings
    {
        void SetRequired(Object control);
        void SetDefault(Object control);
    }
}
