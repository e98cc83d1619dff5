namespace Product.Utils { }
