/*
 * Declares an empty marker attribute that can appear once per assembly and is not inherited.
 */
using System;

namespace Transcriber.Api
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class TranscriberPluginAssemblyAttribute : Attribute
    { }
}
