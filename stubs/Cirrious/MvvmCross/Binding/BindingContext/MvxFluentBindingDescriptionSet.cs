// Stand-in for MvvmCross 3: fluent bindings collected and applied to the owner's binding context.
using System;
using System.Collections.Generic;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource>
		where TOwningTarget : class, IMvxBindingContextOwner
	{
		private readonly TOwningTarget _owner;
		private readonly List<Func<MvxBinding>> _descriptions = new();

		public MvxFluentBindingDescriptionSet(TOwningTarget owner)
		{
			_owner = owner;
		}

		public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget)
			where TChildTarget : class
		{
			var description = new MvxFluentBindingDescription<TChildTarget, TSource>(childTarget);
			_descriptions.Add(description.CreateBinding);
			return description;
		}

		public void Apply()
		{
			_descriptions.ForEach(d => _owner.BindingContext.RegisterBinding(d()));
			_descriptions.Clear();
		}
	}
}
