// The tests (tests/Tests.csproj) drive the add-in's internal stores, dialogs and forms.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
