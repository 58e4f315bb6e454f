using System;
using System.Reflection;
using System.Runtime.InteropServices;

//General Information about an assembly is control throug the follownig 
//set of attributes. Change these attribute values to modify the information
//associated with an assembly.

//Review the values of the assembly attributes

[assembly: AssemblyTitle("Cutana")] 
[assembly: AssemblyDescription("Cutana")] 
[assembly: AssemblyCompany("")] 
[assembly: AssemblyProduct("Cutana")] 
[assembly: AssemblyCopyright("Copyright ©  2014")] 
[assembly: AssemblyTrademark("")] 

//The following GUID is for the ID of the typelib if this project is exposed to COM 
[assembly: Guid("ad5a981a-1dea-4ac4-a640-b6cdc1787ae3")] 

//Version information for an assembly consists of the following four values: 
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision

[assembly: AssemblyVersion("0.9.2.3")] 
[assembly: AssemblyFileVersion("0.9.2.3")] 
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Cutana.Tests")]
