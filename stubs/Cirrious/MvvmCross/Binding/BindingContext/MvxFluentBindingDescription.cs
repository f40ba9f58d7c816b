// Stand-in for MvvmCross 3: Bind(target).For(x => x.Prop).To(vm => vm.Path).WithConversion("Name").
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public class MvxFluentBindingDescription<TTarget, TSource>
		where TTarget : class
	{
		private readonly TTarget _target;
		private MemberInfo _member;
		private string _path;
		private string _converter;
		private object _converterParameter;

		public MvxFluentBindingDescription(TTarget target)
		{
			_target = target;
		}

		public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
		{
			// Without For the member stays null and no target property is ever set, while
			// MvvmCross uses the view's default binding property.
			_member = Member(targetProperty).Member;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
		{
			var path = Member(sourceProperty).ToString();
			_path = path.Substring(path.IndexOf('.') + 1);
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
		{
			_converter = converterName;
			_converterParameter = converterParameter;
			return this;
		}

		internal MvxBinding CreateBinding()
		{
			return new MvxBinding(_target, _member, _path, _converter, _converterParameter);
		}

		private static MemberExpression Member(LambdaExpression lambda)
		{
			return (MemberExpression)(lambda.Body is UnaryExpression unary ? unary.Operand : lambda.Body);
		}
	}
}
