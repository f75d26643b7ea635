using System;
using System.Collections.Generic;
using System.Web;
using System.Reflection;
using System.Reflection.Emit;

namespace braneTra.Common
{
    /// <summary>
    /// Builds a class at run time from a list of column descriptions and returns a new, empty
    /// instance of it. Each call defines a fresh dynamic assembly, so types are never reused
    /// between calls.
    /// </summary>
    internal static class ClassTypeBuilder
    {
        public static object CreateNewObject(IList<ColumnField> fields)
        {
            return Activator.CreateInstance(CompileResultType(fields));
        }

        static Type CompileResultType(IList<ColumnField> fields)
        {
            TypeBuilder tb = GetTypeBuilder();

            // The emitted default constructor lets Activator.CreateInstance build the type without
            // arguments.
            tb.DefineDefaultConstructor(
                System.Reflection.MethodAttributes.Public
                | System.Reflection.MethodAttributes.SpecialName
                | System.Reflection.MethodAttributes.RTSpecialName);

            // Each field becomes a public read/write property. Two fields with the same FieldName
            // would define the same property twice, so names must be unique.
            foreach (var field in fields)
            {
                CreateProperty(tb, field.FieldName, field.FieldType);
            }

            return tb.CreateType();
        }

        private static TypeBuilder GetTypeBuilder()
        {
            // Every generated type has the same name, but each sits in its own assembly, so
            // repeated calls do not clash.
            var typeSignature = "MyDynamicType";
            var an = new AssemblyName(typeSignature);
            // Run-only access means the assembly lives in memory and cannot be saved to disk.
            AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(an, AssemblyBuilderAccess.Run);
            ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule("MainModule");
            TypeBuilder tb = moduleBuilder.DefineType(typeSignature,
                    TypeAttributes.Public |
                    TypeAttributes.Class |
                    TypeAttributes.AutoClass |
                    TypeAttributes.AnsiClass |
                    TypeAttributes.BeforeFieldInit |
                    TypeAttributes.AutoLayout,
                    null);
            return tb;
        }

        private static void CreateProperty(TypeBuilder tb, string propertyName, Type propertyType)
        {
            // The backing field is the property name with a leading underscore, for example
            // "Amount" backed by "_Amount".
            FieldBuilder fieldBuilder = tb.DefineField("_" + propertyName, propertyType, FieldAttributes.Private);

            PropertyBuilder propertyBuilder = tb.DefineProperty(propertyName, System.Reflection.PropertyAttributes.HasDefault, propertyType, null);
            MethodBuilder getPropMthdBldr = tb.DefineMethod("get_" + propertyName, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, propertyType, Type.EmptyTypes);
            ILGenerator getIl = getPropMthdBldr.GetILGenerator();

            // The getter loads this, reads the backing field and returns it.
            getIl.Emit(OpCodes.Ldarg_0);
            getIl.Emit(OpCodes.Ldfld, fieldBuilder);
            getIl.Emit(OpCodes.Ret);
            

            MethodBuilder setPropMthdBldr = tb.DefineMethod("set_" + propertyName, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, null, new[] { propertyType });
            ILGenerator setIl = setPropMthdBldr.GetILGenerator();
            Label modifyProperty = setIl.DefineLabel();
            Label exitSet = setIl.DefineLabel();

            // The setter stores argument 1 into the backing field on this. The labels mark places
            // but no branch jumps to them.
            setIl.MarkLabel(modifyProperty);
            setIl.Emit(OpCodes.Ldarg_0);
            setIl.Emit(OpCodes.Ldarg_1);
            setIl.Emit(OpCodes.Stfld, fieldBuilder);
            setIl.Emit(OpCodes.Nop);

            setIl.MarkLabel(exitSet);
            setIl.Emit(OpCodes.Ret);

            propertyBuilder.SetGetMethod(getPropMthdBldr);
            propertyBuilder.SetSetMethod(setPropMthdBldr);
        }
    }
}
