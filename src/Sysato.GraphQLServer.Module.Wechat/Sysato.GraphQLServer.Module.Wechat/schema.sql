-- 微信模块的表
create table wx_app (
    id bigserial primary key,
    app_id text,
    app_secret text,
    jsapi_ticket text,
    label text,
    type int not null default 0,
    token_refresh_type int not null default 0,
    token_refresh_time timestamptz,
    status int not null default 0,
    created_at timestamptz not null default now()
);

create table wx_page (
    id bigserial primary key,
    label text,
    code text,
    wx_app_id bigint not null,
    setting text,
    status int not null default 0,
    created_at timestamptz not null default now()
);

create table wx_widget (
    id bigserial primary key,
    label text,
    name text,
    form_name text,
    status int not null default 0,
    sort_index int not null default 0,
    created_at timestamptz not null default now()
);

create table wx_page_widget (
    id bigserial primary key,
    label text,
    name text,
    wx_page_id bigint not null,
    widget_name text,
    widget_setting text,
    container_setting text,
    status int not null default 0,
    sort_index int not null default 0,
    created_at timestamptz not null default now()
);
